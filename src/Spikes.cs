using UnityEngine;

/// <summary>
/// Spike hits are detected by the "spike" tag in SoftController.OnCollision.
/// </summary>
public class Spikes : MonoBehaviour {

	// Use this for initialization
	void Start () 
    {
	
	}
	
	// Update is called once per frame
	void Update () 
    {
	
	}
}
