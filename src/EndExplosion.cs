/*
 * Drives the ending explosions. While the shared Nuke flag is set, FixedUpdate counts physics
 * ticks and spawns two explosion prefabs, each on its own period. A coroutine spawns the nuke
 * prefab after a 2-second delay whenever NukeOnlyOnce is set, then sets Cargo.StopMoving to true.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class EndExplosion : MonoBehaviour
{
	[NonSerialized]
	public static bool Nuke;

	[NonSerialized]
	public static bool NukeOnlyOnce;

	private int FirstExplosion;

	private int SecondExplosion;

	public Transform InstFirstExplosion;

	public Transform InstSecondExplosion;

	public Transform TheNuke;

	public virtual void Start()
	{
		// The counters start part way along, so the first explosions come soon: the first fires
		// when its count goes from 20 to 31, and the second when its count goes from 17 to 28,
		// each after 11 ticks. After a reset they fire every 31 and 28 ticks.
		this.FirstExplosion = 20;
		this.SecondExplosion = 17;
		EndExplosion.Nuke = false;
	}

	public virtual void FixedUpdate()
	{
		if (EndExplosion.Nuke == true)
		{
			if (this.FirstExplosion > 30)
			{
				Vector3 random = UnityEngine.Random.insideUnitSphere;
				Vector3 position = base.transform.position;
				// This object is moved to a random point in a flattened box (x within ±10, y
				// within ±1, z within ±40). The explosion itself is spawned at the transform of
				// the "Exposions" object.
				position.x = random.x * 10f;
				position.y = random.y;
				position.z = random.z * 40f;
				base.transform.position = position;
				UnityEngine.Object.Instantiate(this.InstFirstExplosion, GameObject.Find("Exposions").transform.position, GameObject.Find("Exposions").transform.rotation);
				this.FirstExplosion = 0;
			}
			if (this.SecondExplosion > 27)
			{
				Vector3 random = UnityEngine.Random.insideUnitSphere;
				Vector3 position = base.transform.position;
				position.x = random.x * 10f;
				position.y = random.y;
				position.z = random.z * 40f;
				base.transform.position = position;
				UnityEngine.Object.Instantiate(this.InstSecondExplosion, GameObject.Find("Exposions").transform.position, GameObject.Find("Exposions").transform.rotation);
				this.SecondExplosion = 0;
			}
			this.FirstExplosion++;
			this.SecondExplosion++;
		}
		// This runs on every physics tick, but the coroutine acts only while NukeOnlyOnce is true
		// and clears it before waiting, so each raising of that flag spawns one nuke.
		this.StartCoroutine_Auto(this.TheOneAndOnlyNuke());
	}

	public virtual IEnumerator TheOneAndOnlyNuke()
	{
		if (EndExplosion.NukeOnlyOnce == true)
		{
			EndExplosion.NukeOnlyOnce = false;
			yield return new WaitForSeconds(2f);
			UnityEngine.Object.Instantiate(this.TheNuke, GameObject.Find("Nuke").transform.position, GameObject.Find("Nuke").transform.rotation);
			Cargo.StopMoving = true;
		}
		yield break;
	}
}
