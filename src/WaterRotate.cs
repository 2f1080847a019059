/*
 * Spins the object about its Z axis at one degree per second, independent of frame rate.
 */
using UnityEngine;

public class WaterRotate : MonoBehaviour
{

	private void Start ()
	{
		
	}
	
	private void Update ()
	{
		transform.Rotate(0f, 0f, 1f * Time.deltaTime);
		
	}
}
