/*
 * Start runs as a coroutine that may release this rigidbody by turning gravity on after a delay
 * set by Controls.RegularSpeed.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class WaitToTrigger : MonoBehaviour
{
    public virtual IEnumerator Start()
    {
        // Int Range excludes 3, so the value is 0, 1 or 2. Gravity is turned on in two cases out
        // of three, and only if an ElectricPole(Clone) exists in the scene.
        int RandomFall = UnityEngine.Random.Range(0, 3);

        if (RandomFall == 0 || RandomFall == 1)
            if (GameObject.Find("ElectricPole(Clone)"))
            {
                // Below 150 it waits 3 s; 150 to under 200 waits 1 s; 200 to under 250 waits 0.5 s;
                // from 250 it drops at once.
                if (!(Controls.RegularSpeed >= 150))
                {
                    yield return new WaitForSeconds(3f);
                    rigidbody.useGravity = true;
                }

                if (!(Controls.RegularSpeed < 150) && !(Controls.RegularSpeed >= 200))
                {
                    yield return new WaitForSeconds(1f);
                    rigidbody.useGravity = true;
                }

                if (!(Controls.RegularSpeed < 200) && !(Controls.RegularSpeed >= 250))
                {
                    yield return new WaitForSeconds(0.5f);
                    rigidbody.useGravity = true;
                }

                if (!(Controls.RegularSpeed < 250))
                    rigidbody.useGravity = true;
            }
    }
}
