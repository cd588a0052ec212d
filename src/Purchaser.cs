using UnityEngine;
using UnityEngine.Purchasing;

/// <summary>
/// Buys the unlock-all product from the store. Sits beside DotMenu.
/// </summary>
public class Purchaser : MonoBehaviour {

	public const string unlockAll = "unlock_all";

	public void BuyUnlockAll () {
		Store.Buy (unlockAll, OnBought);
	}

	void OnBought (bool paid) {
		// An unpaid answer leaves everything as it was.
		if (!paid) return;
		GameData.data.allUn = true;
		SaveLoad.Save ();
		GetComponent<DotMenu> ().SetUnlockButton ();
	}
}
