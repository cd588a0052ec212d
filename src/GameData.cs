using System;
using System.Collections.Generic;

/// <summary>
/// The saved record. data is the one live copy: every scene reads it and SaveLoad writes it.
/// </summary>
[Serializable]
public class GameData {

	public static GameData data = new GameData ();

	public int rings;
	public int dot;
	public List<int> dots = new List<int> { 0 };
	public bool allUn;
	public bool noAds;
	public bool musicOn = true;
	public bool sfxOn = true;
}
