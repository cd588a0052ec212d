/*
 * Drives the Game scene as a player would, through Player.Run commands such as tap, wait N frames
 * and hit platform, and checks the one-line state those commands return. Some tests also reach
 * into scene components or send collisions by hand. Each test starts from the fresh install that
 * Fresh sets up, so score, rings and shown ads begin at zero.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;
using Xunit;

public class GameSceneTests : Fresh
{
    static GameObject[] Live(string tag) => GameObject.FindGameObjectsWithTag(tag);
    static Collider2D PointCollider => Find<SoftBody>().bods[0].GetComponent<Collider2D>();

    [Fact]
    public void FirstTapLaunchesAndStartsTheStreams()
    {
        // Right after launch the point collider is off. Thirty frames later it is on again, and a
        // tap while flying does not switch it off.
        Assert.Contains("screen playing", Run("tap", "wait 1"));
        Assert.False(PointCollider.enabled);
        // Single requires exactly one platform on each side of x = 0 one frame after launch. The
        // left stream then rises and the right one falls.
        GameObject left = Live("platform").Single(p => p.transform.position.x < 0);
        GameObject right = Live("platform").Single(p => p.transform.position.x > 0);
        float leftY = left.transform.position.y, rightY = right.transform.position.y;
        Run("wait 30");
        Assert.True(left.transform.position.y > leftY);
        Assert.True(right.transform.position.y < rightY);
        Assert.True(PointCollider.enabled);
        Run("tap");
        Assert.True(PointCollider.enabled);
    }

    [Fact]
    public void PlatformContactSticksScoresOnceAndPutsARingOut()
    {
        string state = Run("tap", "wait 10", "hit platform");
        Assert.Contains("score 1", state);
        Assert.Contains("blob stuck", state);
        Assert.Contains("sound squish", state);
        Assert.Single(Live("ring"));
        Assert.Contains("score 1", Run("hit platform"));
        // A launch that touches its own wall again, before crossing, does not stick.
        GameObject own = Live("platform").First(p => p.transform.position.x > 0);
        Run("tap", "wait 10");
        // The contact goes straight to the point rather than through hit platform, with the
        // platform right of x = 0 as the wall just left. The blob flies on, scores nothing and
        // adds no ring.
        PointCollider.gameObject.SendMessage("OnCollisionEnter2D", new Collision2D(own));
        Assert.Contains("score 1 | rings 0 (saved 0) | blob flying", Run("wait 1"));
        Assert.Single(Live("ring"));
        Assert.Contains("score 2", Run("hit platform"));
    }

    [Fact]
    public void TwoRingContactsInOneFrameCountOne()
    {
        Run("tap", "wait 10", "hit platform");
        GameObject ring = Live("ring")[0];
        // Both contacts arrive before one frame passes, yet the ring counts once. The space after
        // "rings 1" stops the check from matching a count such as 10.
        foreach (GameObject point in Find<SoftBody>().bods.Take(2))
            point.SendMessage("OnCollisionEnter2D", new Collision2D(ring));
        string state = Run("wait 1");
        Assert.Contains("rings 1 ", state);
        Assert.Contains("sound ring", state);
        Assert.Empty(Live("ring"));
    }

    [Fact]
    public void SpikeBurstsTheBlobEndsTheGameAndBanksTheRings()
    {
        // Skin 3 is the one the skin screen lists as Apple. Reloading the scene puts it on the
        // blob, so the burst particles below must each take one of the four apple colours.
        GameData.data.dot = 3;
        SceneManager.LoadScene("Game");
        Run("tap", "wait 60");
        Game game = Find<Game>();
        // Two rings are set by hand, and the spike banks them, so the save goes from 0 to 2.
        game.ringCount = 2;
        string state = Run("hit spike");
        Assert.Contains("blob burst", state);
        Assert.Contains("screen over", state);
        Assert.Equal(2, Saved().rings);
        Assert.All(game.blob.GetComponent<SoftBody>().bods, b => Assert.False(b.activeInHierarchy));
        var particles = Host.objects.Where(g => g.name == "LilExplo(Clone)" && g.activeSelf).ToList();
        Assert.Equal(30, particles.Count);
        var apple = new[] { 0xdf0606, 0x7ed107, 0xa03b03, 0xee7d7d }.Select(BG.HexToRGB);
        Assert.All(particles, p => Assert.Contains((Color32)p.GetComponent<SpriteRenderer>().color, apple));
    }

    [Fact]
    public void RestartPutsTheBlobBackAndTheNextTapLaunches()
    {
        Run("tap", "wait 60", "hit platform", "hit spike");
        string state = Run("restart");
        Assert.Contains("score 0 | rings 0", state);
        Assert.Contains("screen start", state);
        Vector3 at = Find<SoftController>().transform.position;
        Assert.Equal((-4f, 8f), (at.x, at.y));
        Assert.Contains("blob flying", Run("tap"));
    }

    [Fact]
    public void PauseFreezesTheGameAndResumeBringsItBack()
    {
        Run("tap", "wait 10", "hit platform");
        GameObject platform = Live("platform")[0];
        float y = platform.transform.position.y;
        AudioSource music = SoundHandler.sound.GetComponents<AudioSource>()[1];
        Assert.Contains("screen paused", Run("pause", "wait 10"));
        // While paused a tap does nothing, so the blob stays stuck and the platform keeps its
        // height through ten frames.
        Assert.Contains("blob stuck", Run("tap"));
        Assert.False(music.isPlaying);
        Assert.Equal(y, platform.transform.position.y);
        string state = Run("resume");
        Assert.Contains("sound click x1.1", state);
        Assert.True(music.isPlaying);
        Assert.NotEqual(y, platform.transform.position.y);
        Assert.Contains("blob flying", Run("tap"));
    }

    [Fact]
    public void StreamSpawnsMovesDestroysAndTints()
    {
        var stream = new PlatStream(0, 1, 1, 3, Dir.Up, Find<Generator>().plat) { gap = 0.5f };
        // The stream is built by hand, so Step calls its Update after every Host frame.
        void Step(int frames) { for (int i = 0; i < frames; i++) { Host.Frame(); stream.Update(); } }
        Step(1);
        GameObject first = Live("platform").Single();
        Assert.Equal((1f, 0f), (first.transform.position.x, first.transform.position.y));
        Step(10);
        // Ten steps move the first platform from y 0 to 0.5, which is 0.05 per step, checked to
        // three decimals.
        Assert.Equal(0.5f, first.transform.position.y, 3);
        var red = new Color32(255, 0, 0, 255);
        stream.SetColor(red);
        Assert.Equal(red, (Color32)first.GetComponent<SpriteRenderer>().color);
        Step(12);
        Assert.DoesNotContain(first, Live("platform"));
        // By step 23 the first platform is gone, and every platform still live is red, not only
        // the first.
        Assert.All(Live("platform"), p => Assert.Equal(red, (Color32)p.GetComponent<SpriteRenderer>().color));
    }

    [Fact]
    public void BackgroundPaintsFadesAndHandsOnTheFog()
    {
        BG bg = Find<BG>();
        bg.SetBG(new[] { 0xFF0000, 0x00FF00, 0x0000FF, 0xFFFFFF }, 0x808080);
        // The four hex colours go to the mesh colours in the order given. The fog colour tints the
        // platforms that appear after the tap.
        Assert.Equal(new[] { 0xFF0000, 0x00FF00, 0x0000FF, 0xFFFFFF }.Select(BG.HexToRGB), bg.GetComponent<MeshFilter>().mesh.colors32);
        Run("tap", "wait 1");
        Assert.Equal(BG.HexToRGB(0x808080), (Color32)Live("platform")[0].GetComponent<SpriteRenderer>().color);
        bg.FadeBG(new[] { 0, 0, 0, 0 }, 0xFF0000, 0.5f);
        // Thirty-two frames are enough for the 0.5 fade to finish, with the corners ending black
        // and the platforms red.
        Run("wait 32");
        Assert.All(bg.GetComponent<MeshFilter>().mesh.colors32, c => Assert.Equal(BG.HexToRGB(0), c));
        Assert.Equal(BG.HexToRGB(0xFF0000), (Color32)Live("platform")[0].GetComponent<SpriteRenderer>().color);

        Run("dots");
        Color32[] first = Find<DotBG>().GetComponent<MeshFilter>().mesh.colors32.ToArray();
        Run("back", "dots");
        Assert.Equal(first, Find<DotBG>().GetComponent<MeshFilter>().mesh.colors32);
    }

    [Fact]
    public void SoundPlaysKnownClipsAtTheirPitchesWhileSfxIsOn()
    {
        AudioSource[] sources = SoundHandler.sound.GetComponents<AudioSource>();
        Assert.True(sources[1].isPlaying);
        SoundHandler.sound.PlayClip("click");
        Assert.Equal(("click", 1f), (sources[0].clip.name, sources[0].pitch));
        SoundHandler.sound.PlayClip("dot");
        Assert.Equal(("dot", 1.5f), (sources[0].clip.name, sources[0].pitch));
        // Clearing the clip lets the next two calls be seen: neither an unknown name nor a click
        // with sfx off puts a clip back.
        sources[0].clip = null;
        SoundHandler.sound.PlayClip("unknown");
        GameData.data.sfxOn = false;
        SoundHandler.sound.PlayClip("click");
        Assert.Null(sources[0].clip);
    }

    static void Games(int count)
    {
        for (int i = 0; i < count; i++) Run("tap", "wait 50", "hit spike", "restart");
    }

    [Fact]
    public void AdsShowOnTheSeventhGameThenAtMostEveryNinetySeconds()
    {
        // Six games show no ad and the seventh shows one. Seven more within the cool-down show
        // none, and after 5400 frames one more game shows the second. With noAds or allUn set,
        // fourteen games show nothing, and after another 5400 frames with both cleared the next
        // game still shows none.
        Games(6);
        Assert.Equal(0, Advertisement.shown);
        Games(1);
        Assert.Equal(1, Advertisement.shown);
        Games(7);
        Assert.Equal(1, Advertisement.shown);
        Run("wait 5400");
        Games(1);
        Assert.Equal(2, Advertisement.shown);
        GameData.data.noAds = true;
        Games(7);
        GameData.data.noAds = false;
        GameData.data.allUn = true;
        Games(7);
        GameData.data.allUn = false;
        Run("wait 5400");
        Games(1);
        Assert.Equal(2, Advertisement.shown);
    }

    [Fact]
    public void SavedRecordStartsTheNextGameSceneAndDressesTheBlob()
    {
        GameData.data.rings = 40;
        GameData.data.dot = 3;
        SaveLoad.Save();
        GameData.data = new GameData();
        SceneManager.LoadScene("Game");
        // Live data was replaced with a blank record before the reload, so the 40 rings and skin 3
        // can only come from the save file.
        Assert.Contains("(saved 40)", Run("wait 1"));
        Assert.Equal(Dot.dots[3].name, Find<SoftController>().GetComponent<Renderer>().material.mainTexture.name);
    }

    [Fact]
    public void GlowAlphaStaysBetweenHalfAndOneAndMoves()
    {
        SpriteRenderer glow = Find<Fluctuate>().GetComponent<SpriteRenderer>();
        var seen = new HashSet<float>();
        for (int i = 0; i < 60; i++)
        {
            Run("wait 1");
            Assert.InRange(glow.color.a, 0.5f, 1f);
            seen.Add(glow.color.a);
        }
        // More than ten distinct alphas in sixty frames shows the glow keeps changing rather than
        // resting at one bound.
        Assert.True(seen.Count > 10);
    }

    [Fact]
    public void ProbColorPicksOnlyWeightedColours()
    {
        // Weights 0, 1, 0 leave green as the only colour that can come out, checked over fifty
        // draws.
        var colour = new ProbColor(new[] { 0xFF0000, 0x00FF00, 0x0000FF }, new double[] { 0, 1, 0 });
        for (int i = 0; i < 50; i++)
            Assert.Equal(BG.HexToRGB(0x00FF00), (Color32)colour.getRandom());
    }
}
