/*
 * Plays a randomly picked explosion clip on start.
 */
using UnityEngine;

[System.Serializable]
public class RandomExplosionSFX : MonoBehaviour {
public AudioClip[] ExplosionSFX;

public virtual void  Start (){
int IntplayRandomSFX;

// Integer Random.Range excludes 3, so only indexes 0, 1 or 2 come out.
IntplayRandomSFX = Random.Range(0, 3);
if (IntplayRandomSFX == 0)
audio.clip = ExplosionSFX[0];
if (IntplayRandomSFX == 1)
audio.clip = ExplosionSFX[1];
if (IntplayRandomSFX == 2)
audio.clip = ExplosionSFX[2];
audio.Play();
}
}
