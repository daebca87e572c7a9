/*
 * Clicking this object loads scene 0 without resetting any shared state.
 */
using UnityEngine;

public class MenusInfinate : MonoBehaviour
{
public void OnMouseDown(){
	
	Application.LoadLevel (0);
	
}
}
