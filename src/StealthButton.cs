using System;
using System.Runtime.CompilerServices;
using UnityEngine;

[Serializable]
public class StealthButton : MonoBehaviour
{
	private Controls ControlsRef;

	public virtual void Start()
	{
		bool b = true;
		// Needs an object named "Control" that carries a Controls component; Stealth is started
		// through it.
		this.ControlsRef = (Controls)GameObject.Find("Control").GetComponent(typeof(Controls));
		// The button stays hidden unless stealth is unlocked. On the web player the "Q" key hint
		// shows as well.
		if (SkillPoints.UnlockStealth == b)
		{
			base.guiTexture.enabled = true;
			if (Splash.IsWebPlayer == b)
			{
				GameObject.Find("Q").guiText.enabled = b;
			}
		}
	}

	public virtual void OnMouseDown()
	{
		// Mouse path for the web player only; touch goes through Update. Both are blocked during
		// the intro, the ending and pause.
		if (Splash.IsWebPlayer == true && !Controls.Intro && !Controls.Ending && PauseButton.IsPauseMenu != true && SkillPoints.UnlockStealth == true)
		{
			if (GameObject.Find("Stealth").guiTexture.enabled == true)
			{
				this.StartCoroutine_Auto(this.ControlsRef.Stealth());
			}
			// Reads IsStealth right after starting the coroutine, so this tap may see the state
			// from before the coroutine's first step.
			if (Controls.IsStealth == true)
			{
				int i = 0;
				int length;
				for (length = GameObject.FindGameObjectsWithTag("StealthElectric").Length; i < length; i++)
				{
					GameObject gameObject = GameObject.FindGameObjectsWithTag("StealthElectric")[i];
					// Each tap moves the electric texture up by 0.02 UV. Material access gives
					// each renderer its own material instance.
					float y = gameObject.renderer.material.mainTextureOffset.y + 0.02f;
					Vector2 mainTextureOffset = gameObject.renderer.material.mainTextureOffset;
					Vector2 vector = mainTextureOffset;
					float num2 = y;
					mainTextureOffset.y = num2;
					vector.y = num2;
					Vector2 vector2 = mainTextureOffset;
					gameObject.renderer.material.mainTextureOffset = vector2;
				}
			}
		}
	}

	public virtual void Update()
	{
		bool b = true;
		int i = 0;
		Touch[] touches = Input.touches;
		int length;
		for (length = touches.Length; i < length; i++)
		{
			Touch touch = touches[i];
			GameObject gameObject;
			if (touch.phase == TouchPhase.Ended && base.guiTexture.HitTest(touch.position) && !Splash.IsWebPlayer && !Controls.Intro && !Controls.Ending && PauseButton.IsPauseMenu != b && SkillPoints.UnlockStealth == b)
			{
				if (GameObject.Find("Stealth").guiTexture.enabled == b)
				{
					this.StartCoroutine_Auto(this.ControlsRef.Stealth());
				}
				if (Controls.IsStealth == b)
				{
					int num = 0;
					int length2;
					for (length2 = GameObject.FindGameObjectsWithTag("StealthElectric").Length; num < length2; num++)
					{
						gameObject = GameObject.FindGameObjectsWithTag("StealthElectric")[num];
						float y = gameObject.renderer.material.mainTextureOffset.y + 0.02f;
						Vector2 mainTextureOffset = gameObject.renderer.material.mainTextureOffset;
						Vector2 vector = mainTextureOffset;
						float num3 = y;
						mainTextureOffset.y = num3;
						vector.y = num3;
						Vector2 vector2 = mainTextureOffset;
						gameObject.renderer.material.mainTextureOffset = vector2;
					}
				}
			}
		}
	}
}
