/*
 * Triggers the stealth ability from this button once the stealth skill is unlocked, and only
 * outside the intro, the ending and the pause menu. On the web player a mouse press triggers it;
 * elsewhere a touch ending on the button does. A press starts the Controls.Stealth coroutine if
 * the "Stealth" texture is showing. While Controls.IsStealth is set, a press also scrolls the
 * texture of every object tagged StealthElectric.
 */
using System;
using UnityEngine;

[Serializable]
public class StealthButton : MonoBehaviour
{
	/// <summary>
	/// Looked up once at Start from the "Control" object; both input paths start its Stealth
	/// coroutine.
	/// </summary>
	private Controls ControlsRef;

	public virtual void Start()
	{
		this.ControlsRef = (Controls)GameObject.Find("Control").GetComponent(typeof(Controls));
		// The button, and on the web player the "Q" label, are only ever enabled here. When the
		// skill is locked they keep whatever state the scene gave them.
		if (SkillPoints.UnlockStealth == true)
		{
			base.guiTexture.enabled = true;
			if (Splash.IsWebPlayer == true)
			{
				GameObject.Find("Q").guiText.enabled = true;
			}
		}
	}

	public virtual void OnMouseDown()
	{
		if (Splash.IsWebPlayer == true && !Controls.Intro && !Controls.Ending && PauseButton.IsPauseMenu != true && SkillPoints.UnlockStealth == true)
		{
			if (GameObject.Find("Stealth").guiTexture.enabled == true)
			{
				this.StartCoroutine_Auto(this.ControlsRef.Stealth());
			}
			if (Controls.IsStealth == true)
			{
				int i = 0;
				int length;
				for (length = GameObject.FindGameObjectsWithTag("StealthElectric").Length; i < length; i++)
				{
					GameObject electric = GameObject.FindGameObjectsWithTag("StealthElectric")[i];
					Vector2 mainTextureOffset = electric.renderer.material.mainTextureOffset;
					// Each press moves the texture's vertical offset by 0.02, so 50 presses move
					// it one full texture height.
					mainTextureOffset.y += 0.02f;
					electric.renderer.material.mainTextureOffset = mainTextureOffset;
				}
			}
		}
	}

	public virtual void Update()
	{
		int i = 0;
		Touch[] touches = Input.touches;
		int length;
		for (length = touches.Length; i < length; i++)
		{
			Touch touch = touches[i];
			GameObject electric;
			// Every touch ending on the button in this frame triggers a separate press, and
			// web-player touches are ignored here because OnMouseDown handles that platform.
			if (touch.phase == TouchPhase.Ended && base.guiTexture.HitTest(touch.position) && !Splash.IsWebPlayer && !Controls.Intro && !Controls.Ending && PauseButton.IsPauseMenu != true && SkillPoints.UnlockStealth == true)
			{
				if (GameObject.Find("Stealth").guiTexture.enabled == true)
				{
					this.StartCoroutine_Auto(this.ControlsRef.Stealth());
				}
				if (Controls.IsStealth == true)
				{
					int j = 0;
					int length2;
					for (length2 = GameObject.FindGameObjectsWithTag("StealthElectric").Length; j < length2; j++)
					{
						electric = GameObject.FindGameObjectsWithTag("StealthElectric")[j];
						Vector2 mainTextureOffset = electric.renderer.material.mainTextureOffset;
						mainTextureOffset.y += 0.02f;
						electric.renderer.material.mainTextureOffset = mainTextureOffset;
					}
				}
			}
		}
	}
}
