using UnityEngine;

/*
 * The player's money. TotalEarnings is what the hangar spends and Total
 * shows; MissionEarnings is what the last mission paid. On the results
 * screen this counter moves the mission's pay into the total, up to
 * 1200 a frame, and shows what is left on its own text.
 */
[System.Serializable]
public class Earnings : MonoBehaviour {

	[System.NonSerialized] public static int TotalEarnings = 0;
	[System.NonSerialized] public static int MissionEarnings = 0;

	public virtual void Update() {
		if(MissionEarnings > 0) {
			int Step = Mathf.Min(1200, MissionEarnings);
			MissionEarnings -= Step;
			TotalEarnings += Step;

			//XP stops the scoreboard sound if it ran out first; otherwise the money does
			if(MissionEarnings == 0 && XP.ExperiencePoints == 0)
				GameObject.Find("Scoreboard").audio.Stop();
		}

		//Not allow the money to go down into minus territory
		if(MissionEarnings < 0)
			MissionEarnings = 0;

		guiText.text = MissionEarnings.ToString("C0");
	}
}
