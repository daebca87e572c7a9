/*
 * Reads LevelsOpen once in Awake and plays clip "1" while that value is at least 19, else "0";
 * clicking when it is at least 19 opens scene 20.
 */
using UnityEngine;
using System;

[Serializable]
public class LevelCheck19 : MonoBehaviour {
	public int temptest;
	public tk2dAnimatedSprite ones;
	public float locked;
	public float open;
	public virtual void Awake() {
		temptest = PlayerPrefs.GetInt("LevelsOpen");
	}
	public virtual void Update() {
		open = ones.GetClipIdByName("0");
		locked = ones.GetClipIdByName("1");
		if (temptest >= 19) ones.Play("1"); else ones.Play("0");
	}
	public virtual void OnMouseDown() {
		if (temptest >= 19) {
			// These statics survive scene loads, so they are reset here before the scene loads.
			TimedGameController.scoreinplay = 0;
			InfinateController.lives = 8;
			TimedGameController.cucumber = 0;
			Application.LoadLevel(20);
		}
	}
}
