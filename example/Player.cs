using System;
using System.Linq;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Object = UnityEngine.Object;

/// <summary>
/// The host's part: plays typed commands as a player's finger and the physics would, and tells
/// after each one what a player would see.
/// </summary>
public static class Player
{
    static void Main()
    {
        Start();
        Console.WriteLine(State());
        string line;
        while ((line = Console.ReadLine()) != null)
            if (line.Trim().Length > 0) Console.WriteLine(Run(line));
    }

    public static void Start()
    {
        Scenes.Register();
        SceneManager.LoadScene("Game");
        Frame();
    }

    static Game game => Object.FindObjectOfType<Game>();
    static DotMenu menu => Object.FindObjectOfType<DotMenu>();

    /// <summary>Plays one command, then a frame, and tells what shows; a command that does not fit changes nothing.</summary>
    public static string Run(string command)
    {
        string[] words = command.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        string arg = words.Length > 1 ? words[1] : "";
        bool inGame = Host.scene == "Game";
        int n;
        switch (words[0])
        {
            case "wait" when int.TryParse(arg, out n) && n >= 0:
                for (; n > 0; n--) Frame();
                return State();
            case "tap" when inGame:
                Input.touches = new[] { new Touch { phase = TouchPhase.Began } };
                break;
            case "hit" when inGame && (arg == "platform" || arg == "ring" || arg == "spike"):
                if (!Hit(arg)) return command + ": nothing live to hit";
                break;
            case "pause" when inGame && Showing() == "playing": game.Pause(); break;
            case "resume" when inGame && Showing() == "paused": game.Resume(); break;
            case "restart" when inGame && Showing() == "over": game.Restart(); break;
            case "dots" when inGame && Showing() != "paused": game.DotsTouch(); break;
            case "scroll" when !inGame && int.TryParse(arg, out n) && n >= 0 && n < Dot.dots.Length:
                // The finger drags the list to the skin for a frame, then lets go.
                Input.touches = new[] { new Touch { phase = TouchPhase.Moved } };
                menu.scroll.GetComponent<ScrollRect>().horizontalNormalizedPosition = n / (float)(Dot.dots.Length - 1);
                Frame();
                break;
            case "select" when !inGame && !menu.buyWindow.activeSelf && !menu.selected.activeSelf: menu.SelectTouch(); break;
            case "yes" when !inGame && Shows(menu.yesBtn): menu.Buy(); break;
            case "no" when !inGame && Shows(menu.noBtn): menu.NoTouch(); break;
            case "ok" when !inGame && Shows(menu.okBtn): menu.NoTouch(); break;
            case "unlock" when !inGame && menu.unBtn1.activeSelf: menu.UnlockTouch(); break;
            case "back" when !inGame && !menu.buyWindow.activeSelf: menu.Back(); break;
            default: return command + ": doesn't fit the " + Host.scene + " scene";
        }
        Frame();
        return State();
    }

    static bool Shows(GameObject button) => menu.buyWindow.activeSelf && button.activeSelf;

    /// <summary>A frame, then the physics' part: a fixed joint holds the blob at its anchor on the platform.</summary>
    static void Frame()
    {
        Host.Frame();
        FixedJoint2D joint = Object.FindObjectOfType<FixedJoint2D>();
        if (joint != null && joint.enabled && joint.connectedBody.gameObject.activeInHierarchy)
            joint.transform.position = joint.connectedBody.transform.position + joint.connectedAnchor;
    }

    /// <summary>The flight reaches the nearest live item, on the wall it heads for, and a point touches it.</summary>
    static bool Hit(string tag)
    {
        SoftController blob = game.blob;
        GameObject point = blob.GetComponent<SoftBody>().bods[0];
        Rigidbody2D rb = blob.GetComponent<Rigidbody2D>();
        Vector3 at = blob.transform.position;
        GameObject target = GameObject.FindGameObjectsWithTag(tag)
            .Where(g => tag == "ring" || rb.velocity.x == 0 || g.transform.position.x * rb.velocity.x > 0)
            .OrderBy(g => { Vector3 d = g.transform.position - at; return d.x * d.x + d.y * d.y; })
            .FirstOrDefault();
        // A burst blob has no points, and a launch turns their colliders off for a moment.
        if (target == null || !point.activeInHierarchy || !point.GetComponent<Collider2D>().enabled) return false;
        if (tag != "ring")
        {
            Vector3 touch = target.transform.position;
            touch.x -= Mathf.Sign(touch.x) * 0.5f;
            blob.transform.position = touch;
            rb.velocity = Vector2.zero;
            // The flight takes at least a frame, so the blob sees that it crossed.
            Frame();
        }
        point.SendMessage("OnCollisionEnter2D", new Collision2D(target));
        return true;
    }

    static string Showing() =>
        game.pauseScreen.activeSelf ? "paused" : game.overScreen.activeSelf ? "over" : game.startScreen.activeSelf ? "start" : "playing";

    static string BlobState()
    {
        SoftController blob = game.blob;
        if (!blob.gameObject.activeSelf) return "burst";
        if (blob.GetComponent<FixedJoint2D>().enabled) return "stuck";
        return game.startScreen.activeSelf ? "ready" : "flying";
    }

    static int Live(string tag) => GameObject.FindGameObjectsWithTag(tag).Length;

    public static string State()
    {
        AudioSource fx = SoundHandler.sound.GetComponents<AudioSource>()[0];
        string tail = " | sound " + (fx.clip == null ? "none" : fx.clip.name + " x" + fx.pitch.ToString("0.##")) + " | ads " + Advertisement.shown;
        if (Host.scene == "Game")
            return $"Game | score {game.scoreText.text} | rings {game.ringCount} (saved {GameData.data.rings}) | blob {BlobState()}"
                + $" | platforms {Live("platform")} spikes {Live("spike")} | screen {Showing()}" + tail;
        DotMenu m = menu;
        string button = m.select.activeSelf ? "select" : m.selected.activeSelf ? "selected" : "buy";
        string dialog = !m.buyWindow.activeSelf ? "none"
            : $"\"{m.buyText.text}\" [{string.Join(" ", new[] { m.yesBtn, m.noBtn, m.okBtn }.Where(b => b.activeSelf).Select(b => b.name.ToLower()))}]";
        return $"Dots | {m.nameText.text} | {button} | dialog {dialog} | rings {m.ringCount.text} | equipped {Dot.dots[GameData.data.dot].name}" + tail;
    }
}
