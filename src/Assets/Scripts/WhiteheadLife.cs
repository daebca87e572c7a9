/*
 * A whitehead that lasts one second of scaled time, then costs a shared life and disappears; three
 * separate taps within that second splat it and add a point to the shared score.
 */
using UnityEngine;
using System.Collections;

public class WhiteheadLife : MonoBehaviour
{
	
public int clicked = 0;
public int reset = 0;
	
public void Awake() 
    {
        StartCoroutine ("Lifespan");
    }

    public IEnumerator Lifespan()
    {
        yield return new WaitForSeconds(1f);
        InfinateController.lives -= 1;
        Destroy (gameObject);
    }

public void OnMouseDown()
{
if (clicked == 0 && reset == 0){clicked = 1;}

if (clicked == 0 && reset == 1){clicked = 1;}

if (clicked == 0 && reset == 2){
Instantiate(Resources.Load("Sprites/Splat", typeof(GameObject)),gameObject.transform.position,Quaternion.identity);
TimedGameController.scoreinplay += 1;
clicked = 1;
Destroy(gameObject);
}
}

/// <summary>
/// Each release moves reset from 0 to 1 to 2 only after a press, so the third press scores and
/// destroying the object also stops Lifespan.
/// </summary>
public void OnMouseUp(){
if (reset == 0 && clicked == 1){reset = 1;clicked = 0;}
if (reset == 1 && clicked == 1){reset = 2;clicked = 0;}
}	
}
