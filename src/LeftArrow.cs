/*
 * Steps the aircraft selection back by one. A click destroys the displayed plane and lowers
 * InstPlayer.SelectedPlane, never below 0. The cached InstPlayer then spawns the plane for the new
 * index, and the right arrow is re-enabled. This arrow hides itself whenever the index is 0, both
 * at start and after a step. After each step a coroutine waits for the frame to end, then sets
 * PlaneTexture.SelectedColor and the ColorSelected marker's x position from whichever plane clone
 * it finds.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class LeftArrow : MonoBehaviour
{
    /// <summary>
    /// Cached once in Awake, which runs before Start and before any click, so NextButton can call
    /// InstantiatePlane without searching the scene.
    /// </summary>
    private InstPlayer InstPlayerRef;

    public virtual void Awake()
    {
        this.InstPlayerRef = (InstPlayer)GameObject.Find("InstPlayer").GetComponent(typeof(InstPlayer));
    }

    public virtual void Start()
    {
        if (InstPlayer.SelectedPlane == 0)
            this.guiTexture.enabled = false;
    }

    public virtual void OnMouseUp()
    {
        this.NextButton();
    }

    public virtual void NextButton()
    {
        GameObject.Find("Arrows").audio.Play();
        // Unity defers Destroy until after the current Update loop, so the old clone still exists
        // for the rest of this call.
        UnityEngine.Object.Destroy(GameObject.FindWithTag("ThePlayer"));
        // Clamps at 0: a call at index 0 leaves the index unchanged but still destroys and
        // respawns the same plane.
        if (InstPlayer.SelectedPlane > 0)
        {
            InstPlayer.SelectedPlane--;
        }
        if (InstPlayer.SelectedPlane == 0)
            this.guiTexture.enabled = false;
        this.InstPlayerRef.InstantiatePlane();
        // Cleared so no stale color remains while SetColor waits for the frame to end.
        PlaneTexture.SelectedColor = string.Empty;
        GameObject.Find("RightArrow").guiTexture.enabled = true;
        
        StartCoroutine(this.SetColor());
    }

    public virtual IEnumerator SetColor()
    {
        // Waiting for the end of the frame lets the deferred Destroy finish, so only the new clone
        // is found. Without this wait, stepping from an F14 to a P38 would find both clones: the
        // P38 branch would set Army, then the later F14 branch would overwrite it with Grey.
        yield return new WaitForEndOfFrame();
        // Each branch keeps the marker's y and z and sets only its x: 0.559 goes with Army, 0.442
        // with Grey and 0.5 with Black.
        if (GameObject.Find("SpitFire(Clone)") != null)
        {
            GameObject.Find("ColorSelected").transform.position = new Vector3(0.559f, GameObject.Find("ColorSelected").transform.position.y, GameObject.Find("ColorSelected").transform.position.z);
            PlaneTexture.SelectedColor = "Army";
        }
        if (GameObject.Find("P38(Clone)") != null)
        {
            GameObject.Find("ColorSelected").transform.position = new Vector3(0.559f, GameObject.Find("ColorSelected").transform.position.y, GameObject.Find("ColorSelected").transform.position.z);
            PlaneTexture.SelectedColor = "Army";
        }
        if (GameObject.Find("F14(Clone)") != null)
        {
            GameObject.Find("ColorSelected").transform.position = new Vector3(0.442f, GameObject.Find("ColorSelected").transform.position.y, GameObject.Find("ColorSelected").transform.position.z);
            PlaneTexture.SelectedColor = "Grey";
        }
        if (GameObject.Find("F16(Clone)") != null)
        {
            GameObject.Find("ColorSelected").transform.position = new Vector3(0.442f, GameObject.Find("ColorSelected").transform.position.y, GameObject.Find("ColorSelected").transform.position.z);
            PlaneTexture.SelectedColor = "Grey";
        }
        if (GameObject.Find("F22(Clone)") != null)
        {
            GameObject.Find("ColorSelected").transform.position = new Vector3(0.442f, GameObject.Find("ColorSelected").transform.position.y, GameObject.Find("ColorSelected").transform.position.z);
            PlaneTexture.SelectedColor = "Grey";
        }
        if (GameObject.Find("Harrier(Clone)") != null)
        {
            GameObject.Find("ColorSelected").transform.position = new Vector3(0.442f, GameObject.Find("ColorSelected").transform.position.y, GameObject.Find("ColorSelected").transform.position.z);
            PlaneTexture.SelectedColor = "Grey";
        }
        if (GameObject.Find("StealthFighter(Clone)") != null)
        {
            GameObject.Find("ColorSelected").transform.position = new Vector3(0.559f, GameObject.Find("ColorSelected").transform.position.y, GameObject.Find("ColorSelected").transform.position.z);
            PlaneTexture.SelectedColor = "Army";
        }
        if (GameObject.Find("S37(Clone)") != null)
        {
            GameObject.Find("ColorSelected").transform.position = new Vector3(0.5f, GameObject.Find("ColorSelected").transform.position.y, GameObject.Find("ColorSelected").transform.position.z);
            PlaneTexture.SelectedColor = "Black";
        }
        if (GameObject.Find("A10(Clone)") != null)
        {
            GameObject.Find("ColorSelected").transform.position = new Vector3(0.5f, GameObject.Find("ColorSelected").transform.position.y, GameObject.Find("ColorSelected").transform.position.z);
            PlaneTexture.SelectedColor = "Black";
        }
    }
}
