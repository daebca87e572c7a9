/*
 * After one scaled second it adds a life and removes itself; a click before then splats it, sets
 * TimedGameController.cucumber and destroys it, so no life is added.
 */
using UnityEngine;
using System.Collections;
using System;

[Serializable]
public class CucumberLifeSpan : MonoBehaviour {
	public int clicked;
	public virtual void Awake() {
		StartCoroutine(Lifespan());
	}
	public virtual IEnumerator Lifespan() {
		yield return new WaitForSeconds(1f);
		InfinateController.lives++;
		Destroy(gameObject);
	}
	public virtual void OnMouseDown() {
		if (clicked == 0) {
			Instantiate(Resources.Load("Sprites/Splat", typeof(GameObject)), gameObject.transform.position, Quaternion.identity);
			clicked = 1;
			TimedGameController.cucumber = 1;
			Destroy(gameObject);
		}
	}
}
