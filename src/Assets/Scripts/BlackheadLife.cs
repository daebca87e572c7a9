/*
 * Unless clicks destroy it within one scaled second, Lifespan takes a life and removes the object;
 * destroying it first also stops that coroutine, so no life is lost.
 */
using UnityEngine;
using System.Collections;
using System;

[Serializable]
public class BlackheadLife : MonoBehaviour {
	public int clicked;
	public int reset;
	public virtual void Awake() {
		StartCoroutine(Lifespan());
	}
	public virtual IEnumerator Lifespan() {
		yield return new WaitForSeconds(1f);
		InfinateController.lives--;
		Destroy(gameObject);
	}
	public virtual void OnMouseDown() {
		// The first press only arms it. OnMouseUp then sets reset, so the next press splats it,
		// scores a point and destroys it.
		if (clicked == 0 && reset == 0) clicked = 1;
		if (clicked == 0 && reset == 1) {
			Instantiate(Resources.Load("Sprites/Splat", typeof(GameObject)), gameObject.transform.position, Quaternion.identity);
			TimedGameController.scoreinplay++;
			clicked = 1;
			Destroy(gameObject);
		}
	}
	public virtual void OnMouseUp() {
		clicked = 0;
		reset = 1;
	}
}
