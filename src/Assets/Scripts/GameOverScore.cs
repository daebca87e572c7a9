/*
 * Writes TimedGameController.scoreinplay into a text mesh and commits it every frame.
 */
using UnityEngine;
using System;

[Serializable]
public class GameOverScore : MonoBehaviour {
	public tk2dTextMesh gameoverscoregui;
	public virtual void Update() {
		gameoverscoregui.text = TimedGameController.scoreinplay.ToString();
		gameoverscoregui.Commit();
	}
}
