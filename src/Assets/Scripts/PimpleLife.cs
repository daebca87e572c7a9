/*
 * Short-lived target: if it is not clicked within one second it costs a life and vanishes; a click
 * spawns a splat, adds a point and removes it.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class PimpleLife : MonoBehaviour
{
	public int clicked;

	public virtual void Awake()
	{
		StartCoroutine(Lifespan());
	}

	public virtual IEnumerator Lifespan()
	{
		yield return new WaitForSeconds(1);
		InfinateController.lives--;
		Destroy(gameObject);
	}

	public virtual void OnMouseDown()
	{
		// Destroy is deferred to frame end, so clicked blocks a double score.
		if (clicked == 0)
		{
			Instantiate(Resources.Load("Sprites/Splat", typeof(GameObject)), gameObject.transform.position, Quaternion.identity);
			TimedGameController.scoreinplay++;
			clicked = 1;
			// Destroying the object also stops Lifespan, so a hit never costs a life.
			Destroy(gameObject);
		}
	}
}
