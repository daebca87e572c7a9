/*
 * Clicking this object's collider loads the scene at build index 28.
 */
using UnityEngine;

public class Loadrules : MonoBehaviour
{
public void OnMouseDown(){
	
	Application.LoadLevel (28);
	
}
	
}
