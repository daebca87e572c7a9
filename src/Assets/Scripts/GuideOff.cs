/*
 * Awake freezes scaled time; a click restores it at half speed and destroys three named clones and
 * itself.
 */
using UnityEngine;
using System;

[Serializable]
public class GuideOff : MonoBehaviour {
	public virtual void Awake() {
		Time.timeScale = 0;
	}
	public virtual void OnMouseDown() {
		Time.timeScale = 0.5f;
		Destroy(GameObject.Find("Guide1(Clone)"));
		Destroy(GameObject.Find("Guide2(Clone)"));
		Destroy(GameObject.Find("Guide3(Clone)"));
		Destroy(gameObject);
	}
}
