/*
 * Builds the Game and Dots scenes in code with blank art and sound. Register keys each build
 * action by scene name in Host.scenes. Make creates every object, optionally under a parent and
 * inactive. Each build then sets the components' fields by hand. Both scenes get their own
 * SoundHandler with named clips. Game adds prefabs, screens, generators and an eight-point blob,
 * and Dots adds the skin menu.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds the two scenes as their scene files would hold them, with blank art and sound.
/// </summary>
public static class Scenes
{
    public static void Register()
    {
        Host.scenes["Game"] = BuildGame;
        Host.scenes["Dots"] = BuildDots;
    }

    static GameObject Make(string name, GameObject parent = null, bool active = true)
    {
        GameObject g = new GameObject(name);
        // A null parent leaves a root object, since the ?. yields a null Transform.
        g.transform.parent = parent?.transform;
        g.SetActive(active);
        return g;
    }

    static Text Label(string name) => Make(name).AddComponent<Text>();

    static void Sound()
    {
        SoundHandler s = Make("SoundHandler").AddComponent<SoundHandler>();
        s.click = new AudioClip { name = "click" };
        s.sq1 = new AudioClip { name = "squish" };
        s.splash = new AudioClip { name = "splash" };
        s.ring = new AudioClip { name = "ring" };
        s.dot = new AudioClip { name = "dot" };
        // Player.State reports the sound from the first of these two AudioSources.
        s.gameObject.AddComponent<AudioSource>();
        s.gameObject.AddComponent<AudioSource>();
    }

    static void Background(GameObject bg)
    {
        bg.AddComponent<MeshFilter>();
        bg.AddComponent<BG>();
    }

    // Prefabs sit under an inactive holder, out of play, as assets would.
    static GameObject Prefab(GameObject holder, string name, string tag)
    {
        // Under the inactive holder the prefab's activeInHierarchy is false, so
        // FindGameObjectsWithTag skips it and its scripts never Start. Instantiate makes a root
        // copy with activeSelf true, and that copy is live.
        GameObject g = Make(name, holder);
        g.tag = tag;
        g.AddComponent<SpriteRenderer>();
        g.AddComponent<Rigidbody2D>();
        return g;
    }

    static void BuildGame()
    {
        Sound();
        GameObject prefabs = Make("Prefabs", active: false);
        GameObject plat = Prefab(prefabs, "Platform", "platform");
        // Both boxes are 0.5 wide; a platform is 2 tall and a spike 1.
        plat.AddComponent<BoxCollider2D>().size = new Vector2(0.5f, 2);
        GameObject spike = Prefab(prefabs, "Spike", "spike");
        spike.AddComponent<BoxCollider2D>().size = new Vector2(0.5f, 1);

        Game game = Make("Game").AddComponent<Game>();
        game.startScreen = Make("StartScreen");
        game.overScreen = Make("GameOverScreen", active: false);
        game.pauseScreen = Make("PauseScreen", active: false);
        game.scoreText = Label("Score");

        Generator gen = Make("Generator").AddComponent<Generator>();
        gen.plat = plat;
        gen.spike = spike;
        GameObject bg = Make("BG");
        Background(bg);
        bg.GetComponent<BG>().gen = gen;

        RingGenerator rgen = Make("RingGenerator").AddComponent<RingGenerator>();
        // The ring starts inactive, so a tag search misses it until RingGenerator.GenRing places
        // and activates it.
        rgen.ring = Make("Ring", active: false);
        rgen.ring.tag = "ring";
        rgen.burst = Make("RingBurst", active: false);
        rgen.sadBurst = Make("SadBurst", active: false);

        GameObject glow = Make("Glow");
        glow.AddComponent<SpriteRenderer>();
        glow.AddComponent<Fluctuate>();

        GameObject blob = Make("Blob");
        blob.AddComponent<Rigidbody2D>();
        blob.AddComponent<Renderer>();
        SoftBody body = blob.AddComponent<SoftBody>();
        SoftController sc = blob.AddComponent<SoftController>();
        // Eight points sit on a circle of radius 0.5 around the blob, 45° apart. For example, i =
        // 2 gives angle π/2 and local position (0, 0.5). As children, they follow the blob's
        // position.
        body.bods = new GameObject[8];
        for (int i = 0; i < body.bods.Length; i++)
        {
            GameObject point = body.bods[i] = Make("Point" + i, blob);
            point.transform.localPosition = new Vector3(0.5f * (float)System.Math.Cos(i * System.Math.PI / 4), 0.5f * (float)System.Math.Sin(i * System.Math.PI / 4), 0);
            point.AddComponent<Rigidbody2D>();
            point.AddComponent<Collider2D>();
            // Each point passes its contacts to the blob's SoftController.
            point.AddComponent<SoftCollision>().sc = sc;
        }
        sc.lilExplo = Prefab(prefabs, "LilExplo", "Untagged");
        sc.game = game;
        sc.gen = gen;
        sc.rgen = rgen;
        // Makes one texture per skin, in Dot.dots order and with matching names.
        blob.AddComponent<DotTexture>().dots = Dot.dots.Select(d => new Texture { name = d.name }).ToArray();
        game.blob = sc;
    }

    static void BuildDots()
    {
        Sound();
        DotMenu menu = Make("DotMenu").AddComponent<DotMenu>();
        menu.nameText = Label("Name");
        menu.ringCount = Label("RingCount");
        menu.select = Make("Select");
        menu.selected = Make("Selected");
        menu.buy = Make("Buy");
        menu.buyWindow = Make("BuyWindow", active: false);
        menu.buyText = Label("BuyText");
        menu.yesBtn = Make("Yes");
        menu.noBtn = Make("No");
        menu.okBtn = Make("Ok");
        menu.unBtn1 = Make("UnlockAll");
        menu.unBtn2 = Make("AllUnlocked");
        // Purchaser sits on the menu's own object, where OnBought finds DotMenu with GetComponent.
        menu.iap = menu.gameObject.AddComponent<Purchaser>();

        GameObject list = Make("SkinList");
        list.AddComponent<ScrollRect>();
        // ScrollRectSnap's Start takes the ScrollRect from this same object, and Player scrolls
        // through it too.
        menu.scroll = list.AddComponent<ScrollRectSnap>();

        // DotMenu switches the background on as it starts.
        menu.bg = Make("bg", active: false);
        Background(menu.bg);
        menu.bg.AddComponent<DotBG>();
    }
}
