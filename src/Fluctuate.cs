/*
 * Makes a sprite flicker: every 0.1 seconds it picks a random alpha from 0.5 to 1 and blends
 * toward it, starting each blend from the sprite's current alpha.
 */
using UnityEngine;
using System;

public class Fluctuate : MonoBehaviour {

	SpriteRenderer spr;
	float targetAlpha;
	float lastAlpha;
	float lerpTime;
	float startTime;



	// Use this for initialization
	void Start () {
		spr = GetComponent<SpriteRenderer>();

		StartLerp ();

	}
	
	// Update is called once per frame
	void Update () {
		Lerp ();
	}



	void StartLerp(){
		lastAlpha = spr.color.a;
		targetAlpha = UnityEngine.Random.value * 0.5f + 0.5f;
		lerpTime = 0.1f;

		startTime = Time.time;
	}
	
	void Lerp() {
		float timeSinceStarted = Time.time - startTime;
		float percentageComplete = timeSinceStarted / lerpTime;
		
		Color c = spr.color;
		c.a = Mathf.Lerp (lastAlpha, targetAlpha, percentageComplete);
		spr.color = c;

		if (percentageComplete >= 1)
			StartLerp ();
	}
}
