/*
 * Each touch in its Began phase casts a ray from this object's camera and sends OnMouseDown to the
 * nearest collider hit.
 */
using UnityEngine;
using System;

[Serializable]
public class TouchToMouse : MonoBehaviour {
	public virtual void Update() {
		RaycastHit hit;
		for (int i = 0; i < Input.touchCount; i++) {
			Ray ray;
			if (Input.GetTouch(i).phase == TouchPhase.Began) {
				ray = camera.ScreenPointToRay(Input.GetTouch(i).position);
				if (Physics.Raycast(ray, out hit)) hit.transform.gameObject.SendMessage("OnMouseDown");
			}
		}
	}
}
