using UnityEngine;

[System.Serializable]
public class BackGround : MonoBehaviour {
	public Texture[] ChangeMap;
	/// <summary>
	/// Static so other scripts can read which background was chosen.
	/// </summary>
	[System.NonSerialized] public static int RandomMap;
	
	/*
	 * Picks one of the backgrounds at random. To add another
	 * environment/background, add its texture to ChangeMap and
	 * duplicate the if statements below.
	 */
	
	public virtual void Awake() {		
		// The int overload excludes the max, giving 0 to 2; ChangeMap needs at least three
		// textures.
		RandomMap = Random.Range(0, 3);
		
		if(RandomMap == 0)
			guiTexture.texture = ChangeMap[0];
		
		if(RandomMap == 1) {
			guiTexture.texture = ChangeMap[1];
		}
		
		if(RandomMap == 2) {
			guiTexture.texture = ChangeMap[2];
		}
	}
}
