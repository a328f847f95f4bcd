/*
 * Declares an empty component whose Start and Update do nothing.
 */
using UnityEngine;

public class B06 : MonoBehaviour 
{
	void Start () 
    {
		
	}
	

	void Update () 
    {
		
	}
}
