/*
 * Clicking this object's collider loads the scene at build index 1.
 */
using UnityEngine;

public class BackSelect1 : MonoBehaviour
{
public void OnMouseDown(){

	Application.LoadLevel (1);
}
	
}
