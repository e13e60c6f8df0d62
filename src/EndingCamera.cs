/*
 * Moves this object backward at 2 units per second while the camera on "EndingCamera" is enabled.
 */
using System;
using UnityEngine;

[Serializable]
public class EndingCamera : MonoBehaviour
{
	public virtual void Update()
	{
		if (GameObject.Find("EndingCamera").camera.enabled == true)
		{
			base.transform.Translate(Vector3.back * Time.deltaTime * 2f);
		}
	}
}
