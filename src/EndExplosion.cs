using System;
using System.Collections;
using System.Runtime.CompilerServices;
using UnityEngine;

[Serializable]
public class EndExplosion : MonoBehaviour
{
	/// <summary>
	/// Set elsewhere to begin the ending blasts; Start clears it on each load.
	/// </summary>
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
		// The different starting counts (20 and 17) and limits (30 and 27) keep the two blast
		// types out of step. Both first fire 11 fixed steps in, then every 31 and 28 steps.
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
				// Moves this object to a random point with x in ±10, y in ±1 and z in ±40.
				Vector3 vector = UnityEngine.Random.insideUnitSphere;
				float x = vector.x * 10f;
				Vector3 position = base.transform.position;
				Vector3 vector2 = position;
				float num = x;
				position.x = num;
				vector2.x = num;
				Vector3 vector3 = position;
				base.transform.position = vector3;
				float y = vector.y;
				Vector3 position2 = base.transform.position;
				Vector3 vector4 = position2;
				float num2 = y;
				position2.y = num2;
				vector4.y = num2;
				Vector3 vector5 = position2;
				base.transform.position = vector5;
				float z = vector.z * 40f;
				Vector3 position3 = base.transform.position;
				Vector3 vector6 = position3;
				float num3 = z;
				position3.z = num3;
				vector6.z = num3;
				Vector3 vector7 = position3;
				base.transform.position = vector7;
				// The blast spawns at "Exposions", not at this object, so the random move shows
				// only if "Exposions" is this object or one of its children.
				UnityEngine.Object.Instantiate(this.InstFirstExplosion, GameObject.Find("Exposions").transform.position, GameObject.Find("Exposions").transform.rotation);
				this.FirstExplosion = 0;
			}
			if (this.SecondExplosion > 27)
			{
				Vector3 vector8 = UnityEngine.Random.insideUnitSphere;
				float x2 = vector8.x * 10f;
				Vector3 position4 = base.transform.position;
				Vector3 vector9 = position4;
				float num4 = x2;
				position4.x = num4;
				vector9.x = num4;
				Vector3 vector10 = position4;
				base.transform.position = vector10;
				float y2 = vector8.y;
				Vector3 position5 = base.transform.position;
				Vector3 vector11 = position5;
				float num5 = y2;
				position5.y = num5;
				vector11.y = num5;
				Vector3 vector12 = position5;
				base.transform.position = vector12;
				float z2 = vector8.z * 40f;
				Vector3 position6 = base.transform.position;
				Vector3 vector13 = position6;
				float num6 = z2;
				position6.z = num6;
				vector13.z = num6;
				Vector3 vector14 = position6;
				base.transform.position = vector14;
				UnityEngine.Object.Instantiate(this.InstSecondExplosion, GameObject.Find("Exposions").transform.position, GameObject.Find("Exposions").transform.rotation);
				this.SecondExplosion = 0;
			}
			this.FirstExplosion++;
			this.SecondExplosion++;
		}
		// Started every fixed step, but clearing NukeOnlyOnce before the wait lets only one call
		// spawn the nuke.
		this.StartCoroutine_Auto(this.TheOneAndOnlyNuke());
	}

	public virtual IEnumerator TheOneAndOnlyNuke()
	{
		bool b = true;
		if (EndExplosion.NukeOnlyOnce == b)
		{
			EndExplosion.NukeOnlyOnce = false;
			// The nuke appears 2 seconds of scaled time after it is armed, and then the cargo
			// stops.
			yield return new WaitForSeconds(2f);
			UnityEngine.Object.Instantiate(this.TheNuke, GameObject.Find("Nuke").transform.position, GameObject.Find("Nuke").transform.rotation);
			Cargo.StopMoving = true;
		}
		yield break;
	}
}
