using UnityEngine;

/// <summary>
/// Shows total earnings as currency with no decimals, using the current culture.
/// </summary>
[System.Serializable]
public class Total : MonoBehaviour
{	
	public virtual void Start ()
	{
	
	}
	
	// Update is called once per frame
	public virtual void Update ()
	{	
		
		//update the current balance
		guiText.text = Earnings.TotalEarnings.ToString("C0");
	}
}
