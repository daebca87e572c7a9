/*
 * Clicking this object's collider loads the scene at build index 30.
 */
using UnityEngine;

public class Forwardselect : MonoBehaviour
{
public void OnMouseDown(){
	
	Application.LoadLevel (30);
	
}
	
}
