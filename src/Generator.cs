using UnityEngine;

/// <summary>
/// Runs a platform stream and a spike stream on each wall.
/// </summary>
public class Generator : MonoBehaviour {

	public GameObject plat;
	public GameObject spike;
	public float speed = 2;

	PlatStream[] streams = new PlatStream[0];
	Color32 fog = new Color32 (255, 255, 255, 255);

	public void StartStream () {
		foreach (PlatStream s in streams) {
			s.Clear ();
		}
		// Platforms rise on the left and fall on the right, so a stuck blob rides its platform.
		streams = new PlatStream[] {
			new PlatStream (-8, -4.5f, 8, speed, Dir.Up, plat),
			new SpikeStream (-8, -4.5f, 8, -4.5f, speed, Dir.Up, Dir.Up, spike),
			new PlatStream (8, 4.5f, -8, speed, Dir.Down, plat),
			new SpikeStream (8, 4.5f, -8, 4.5f, speed, Dir.Down, Dir.Down, spike)
		};
		// A spike every other gap, half a gap after a platform, so that none covers one.
		for (int i = 1; i < streams.Length; i += 2) {
			streams [i].gap = streams [i - 1].gap * 2;
			streams [i].toNext = streams [i - 1].gap / 2;
		}
		SetColor (fog);
	}

	void Update () {
		foreach (PlatStream s in streams) {
			s.Update ();
		}
	}

	/// <summary>
	/// Tints the live items and those to come.
	/// </summary>
	public void SetColor (Color32 c) {
		fog = c;
		foreach (PlatStream s in streams) {
			s.SetColor (c);
		}
	}
}
