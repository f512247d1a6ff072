/*
 * Draws an editor wire rectangle the size of the main orthographic camera's view, centred on the
 * world origin.
 */
using UnityEngine;

public class CameraBorder : MonoBehaviour 
{
	private float camHeight;
	private float camWidth;
	void OnDrawGizmos()
	{
		Camera cam = Camera.main;

		// Example: orthographic size 5 and aspect 0.5625 give a 5.625 by 10 box.
		camHeight = 2f * cam.orthographicSize;
		camWidth = camHeight * cam.aspect;
		Gizmos.DrawWireCube(Vector3.zero,new Vector3(camWidth,camHeight,0));
	}


}
