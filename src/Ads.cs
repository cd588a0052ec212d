/*
 * Counts finished games and, from the seventh on, requests an ad if none has shown yet or 90
 * seconds have passed; the request waits until an ad is ready.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class Ads : MonoBehaviour {

	static bool needsToShowAd= false;
	static float lastTime = 0;

	static float numGames=0;

	static bool firstAd=true;

	public static void AdMe () {
		if (GameData.data.noAds || GameData.data.allUn) return;
		numGames ++;

		if (numGames>=7) {

			if (Time.time>lastTime+90 || firstAd) {
				
				needsToShowAd=true;
			}
		}
	
		if (needsToShowAd && Advertisement.IsReady() ) {
			Advertisement.Show();
			needsToShowAd=false;
			lastTime=Time.time;
			firstAd=false;
			numGames=0;
		}
	}
}
