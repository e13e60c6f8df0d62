/*
 * Moves this object backward at 2 units per second while the "SmoothCamera" camera is disabled.
 */
using System;
using UnityEngine;

[Serializable]
public class IntroCamera : MonoBehaviour
{
	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		if (GameObject.Find("SmoothCamera").camera.enabled == false)
		{
			base.transform.Translate(Vector3.back * Time.deltaTime * 2f);
		}
	}
}
