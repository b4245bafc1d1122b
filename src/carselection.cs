/*
 * Spins the object 0.4 degrees per frame about its local Y axis.
 */
using UnityEngine;

public class carselection : MonoBehaviour
{
	
	void Start ()
	{
	
	}
	

	void Update ()
	{
		transform.Rotate (0f, 0.4f, 0f);

	}
}
