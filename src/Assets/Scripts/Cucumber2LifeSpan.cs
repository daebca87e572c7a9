/*
 * After one scaled second it adds a life and removes itself. A click before then splats it, plays
 * the sound loaded in Start, costs a life and sets TimedGameController.cucumber.
 */
using UnityEngine;
using System.Collections;
using System;

[RequireComponent(typeof(AudioSource))]
[Serializable]
public class Cucumber2LifeSpan : MonoBehaviour {
	public int clicked;
	public AudioClip[] clip;
	public virtual void Start() {
		clip = new AudioClip[1];
		clip[0] = Resources.Load("SoundFX/wrong") as AudioClip;
		audio.clip = clip[0];
	}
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
			// PlayClipAtPoint plays through its own temporary source, so the sound keeps playing
			// after the Destroy below.
			AudioSource.PlayClipAtPoint(audio.clip, new Vector3(5, 1, 2));
			InfinateController.lives--;
			clicked = 1;
			TimedGameController.cucumber = 1;
			Destroy(gameObject);
		}
	}
}
