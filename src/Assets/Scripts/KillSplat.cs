/*
 * Destroys its own GameObject one second after Awake, through a coroutine started there.
 */
using UnityEngine;
using System.Collections;
using System;

[Serializable]
public class KillSplat : MonoBehaviour {
	public virtual void Awake() {
		StartCoroutine(Lifespan());
	}
	public virtual IEnumerator Lifespan() {
		yield return new WaitForSeconds(1f);
		Destroy(gameObject);
	}
}
