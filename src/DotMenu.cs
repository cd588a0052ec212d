/*
 * Runs the dot selection screen: Start loads saved data, and Update watches the snapped scroll
 * position, refreshing the name and the Select, Selected and Buy buttons whenever the focused dot
 * changes. Touching Select picks an owned dot, reports too few rings, or opens a confirmation
 * whose Buy deducts dotPrice rings and saves. Unlock-all goes through the Purchaser.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class DotMenu : MonoBehaviour {

	public Text nameText,ringCount;
	public GameObject select;
	public GameObject selected;
	public GameObject buy;

	public ScrollRectSnap scroll;

	public GameObject buyWindow;
	public Text buyText;
	public GameObject yesBtn;
	public GameObject noBtn;
	public GameObject okBtn;

	int curDot=0;
	int dotPrice=25;

	public GameObject bg;

	public Purchaser iap;
	public GameObject unBtn1;
	public GameObject unBtn2;
	

	// Use this for initialization
	void Start () {
		SaveLoad.Load ();
		curDot = GameData.data.dot;

		// SetUnlockButton ends by calling UpdateData, so the name and buttons match the saved dot
		// before any scrolling.
		SetUnlockButton ();

		ringCount.text = "" + GameData.data.rings;
		bg.SetActive (true);

	}
	
	// Update is called once per frame
	void Update () {

		// curDot starts as the saved dot, so no sound plays until the focus moves off it.
		if (scroll.Focused != curDot) {
			curDot = scroll.Focused;
			UpdateData();
			SoundHandler.sound.PlayClip ("dot");
		}
	}

	void UpdateData(){
		nameText.text = Dot.dots [curDot].name;

		if (curDot == GameData.data.dot) {
			select.SetActive(false);
			selected.SetActive(true);
			buy.SetActive(false);
		} else if (GameData.data.dots.Contains(curDot) || GameData.data.allUn) {
			select.SetActive(true);
			selected.SetActive(false);
			buy.SetActive(false);
		} else {
			select.SetActive(false);
			selected.SetActive(false);
			buy.SetActive(true);
		}
	}

	public void SelectTouch(){

		scroll.Stop ();

		if (GameData.data.dots.Contains(curDot) || GameData.data.allUn) {
			GameData.data.dot=curDot;
			UpdateData();	
			SaveLoad.Save();
		}else if (GameData.data.rings<dotPrice) {
			buyText.text="You don't have enough rings.";
			buyWindow.SetActive(true);
			yesBtn.SetActive(false);
			noBtn.SetActive(false);
			okBtn.SetActive(true);

		} else {

			BuyTouch();
		}
		SoundHandler.sound.PlayClip ("click");
	}

	int buyDot=0;
	void BuyTouch(){
		buyDot = scroll.Focused;
		
		
		buyWindow.SetActive (true);
		buyText.text = "Buy " + Dot.dots [buyDot].name + " Dot?";
		yesBtn.SetActive (true);
		noBtn.SetActive (true);
		okBtn.SetActive (false);
	}

	public void Buy(){

		// buyDot was captured when the window opened; the purchase is refused if the scroll has
		// since moved or the rings no longer cover the price, and the window closes either way.
		if (buyDot == curDot && GameData.data.rings >= dotPrice) {


			GameData.data.dots.Add (buyDot);
			GameData.data.dot=buyDot;
			GameData.data.rings-=dotPrice;
		
			ringCount.text=""+GameData.data.rings;
			UpdateData();
			SaveLoad.Save();
		}

		SoundHandler.sound.PlayClip ("click");
		
		buyWindow.SetActive (false);
	}
	public void NoTouch(){

		buyWindow.SetActive (false);
		SoundHandler.sound.PlayClip ("click");
	}

	public void Back(){
		SoundHandler.sound.PlayClip ("click");
		SceneManager.LoadScene ("Game");
	}

	public void SetUnlockButton(){
		if (GameData.data.allUn) {
			unBtn2.SetActive(true);
			unBtn1.SetActive(false);
		} else {
			unBtn2.SetActive(false);
			unBtn1.SetActive(true);
		}
		UpdateData ();
	}

	public void UnlockTouch(){
		print(GameData.data.allUn);
		if (GameData.data.allUn) return;

		
		iap.BuyUnlockAll ();
		
		SoundHandler.sound.PlayClip ("click");
	}
}
