using UnityEngine;

[System.Serializable]
public class RotateCam : MonoBehaviour
{
	// Update is called once per frame
	public virtual void Update ()
	{
		// Spin the camera about the world-up axis at 10 degrees per second, whatever the frame
		// rate.
		transform.Rotate(Vector3.up * Time.deltaTime * 10);
	}
}
