using UnityEngine;

public class DotBG : MonoBehaviour {

	BG bg;
	// Use this for initialization
	void Start () {
		bg = GetComponent<BG> ();
		// The fixed seed gives the same two colours on every run.
		System.Random r = new System.Random(0);

		int trgb1 = r.Next(0,0xFFFFFF);
		int trgb2 = r.Next(0,0xFFFFFF);
		bg.SetBG (new int[]{trgb1,trgb2,trgb1,trgb2}, 0);

	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
