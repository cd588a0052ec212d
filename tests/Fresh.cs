using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.Purchasing;
using Xunit;
using Object = UnityEngine.Object;

// The engine stand-in is one global scene, as in Unity.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts as a new install would: an empty scene, no save file, the ad counters of a
/// new app and a store that does not pay; then the example loads the Game scene.
/// </summary>
public abstract class Fresh
{
    protected Fresh()
    {
        foreach (GameObject g in Host.objects.ToArray()) Object.Destroy(g);
        SoundHandler.sound = null;
        GameData.data = new GameData();
        Time.timeScale = 1;
        Application.persistentDataPath = Directory.CreateTempSubdirectory().FullName;
        Advertisement.shown = 0;
        Store.pays = false;
        var ads = new (string, object)[] { ("numGames", 0f), ("lastTime", 0f), ("firstAd", true), ("needsToShowAd", false) };
        foreach (var (field, value) in ads)
            typeof(Ads).GetField(field, BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, value);
        Player.Start();
    }

    protected static string Run(params string[] commands)
    {
        string state = null;
        foreach (string command in commands) state = Player.Run(command);
        return state;
    }

    protected static T Find<T>() where T : Object => Object.FindObjectOfType<T>();

    protected static GameData Saved()
    {
        GameData live = GameData.data;
        SaveLoad.Load();
        GameData saved = GameData.data;
        GameData.data = live;
        return saved;
    }
}
