/*
 * On load, shows the scene index minus one as the level number in the assigned text mesh.
 */
using UnityEngine;

public class Number : MonoBehaviour
{

public int levelnumber;

public tk2dTextMesh number;


public void Awake() {
levelnumber = Application.loadedLevel-1;
number.text = levelnumber.ToString();
number.Commit();

}
}
