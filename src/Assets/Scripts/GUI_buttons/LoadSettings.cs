/*
 * Clicking this object's collider loads the scene at build index 29.
 */
using UnityEngine;

public class LoadSettings : MonoBehaviour
{

public void OnMouseDown(){
	
	Application.LoadLevel (29);
		
}
	}
