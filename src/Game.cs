using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

/// <summary>
/// One run of the game: the score, the rings picked up, and the start, game-over and pause screens.
/// </summary>
public class Game : MonoBehaviour {

	public GameObject startScreen;
	public GameObject overScreen;
	public GameObject pauseScreen;
	public Text scoreText;
	public SoftController blob;

	public int ringCount = 0;
	int score = 0;

	void Awake () {
		// Loaded before the blob, SoundHandler and DotTexture read GameData in their Start.
		SaveLoad.Load ();
	}

	void Start () {
		SetScore (0);
	}

	void SetScore (int s) {
		score = s;
		scoreText.text = "" + score;
	}

	public void IncrementScore () {
		SetScore (score + 1);
	}

	public void PlayStartAnim () {
		startScreen.SetActive (false);
	}

	public void EndGame () {
		// The run's rings are banked for the skin shop.
		GameData.data.rings += ringCount;
		SaveLoad.Save ();
		Ads.AdMe ();
		overScreen.SetActive (true);
	}

	public void Restart () {
		SetScore (0);
		ringCount = 0;
		blob.gameObject.SetActive (true);
		blob.Restart ();
		overScreen.SetActive (false);
		startScreen.SetActive (true);
	}

	public void Pause () {
		Time.timeScale = 0;
		blob.DisableInput ();
		SoundHandler.sound.PauseMusic ();
		pauseScreen.SetActive (true);
	}

	public void Resume () {
		Time.timeScale = 1;
		blob.EnableInput ();
		if (GameData.data.musicOn) SoundHandler.sound.ResumeMusic ();
		SoundHandler.sound.PlayClip ("resume");
		pauseScreen.SetActive (false);
	}

	public void DotsTouch () {
		SoundHandler.sound.PlayClip ("click");
		SceneManager.LoadScene ("Dots");
	}
}
