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
		Destroy(base.gameObject);
	}

	public virtual void OnMouseDown()
	{
		GameObject gameObject;
		if (clicked == 0)
		{
			gameObject = (GameObject)Instantiate(Resources.Load("Sprites/Splat", typeof(GameObject)), base.gameObject.transform.position, Quaternion.identity);
			TimedGameController.scoreinplay++;
			clicked = 1;
			Destroy(base.gameObject);
		}
	}
}
