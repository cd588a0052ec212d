using UnityEngine;
using System.IO;

public static class SaveLoad {

	static string FilePath {
		get { return Application.persistentDataPath + "/save.json"; }
	}

	public static void Save () {
		File.WriteAllText (FilePath, JsonUtility.ToJson (GameData.data));
	}

	public static void Load () {
		// A first run has no file yet and keeps the defaults.
		if (File.Exists (FilePath)) {
			GameData.data = JsonUtility.FromJson<GameData> (File.ReadAllText (FilePath));
		}
	}
}
