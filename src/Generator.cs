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
		streams = new PlatStream[4];
		Wall (0, -4.5f, -8, 8, Dir.Up);
		Wall (2, 4.5f, 8, -8, Dir.Down);
		SetColor (fog);
	}

	/// <summary>
	/// Puts a platform stream at index i and its spike stream after it, sharing spawn and destroy y.
	/// </summary>
	void Wall (int i, float x, float spY, float destY, Dir direction) {
		PlatStream plats = streams [i] = new PlatStream (spY, x, destY, speed, direction, plat);
		PlatStream spikes = streams [i + 1] = new SpikeStream (spY, x, destY, x, speed, direction, direction, spike);
		// A spike every other gap, half a gap after a platform, so that none covers one.
		spikes.gap = plats.gap * 2;
		spikes.toNext = plats.gap / 2;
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
