using UnityEngine;

/// <summary>
/// Puts the one ring out between the walls and plays its bursts.
/// </summary>
public class RingGenerator : MonoBehaviour {

	public GameObject ring;
	public GameObject burst;
	public GameObject sadBurst;

	public void GenRing () {
		if (ring.activeSelf) return;
		ring.transform.position = new Vector3 (Random.Range (-3.5f, 3.5f), Random.Range (-6f, 6f), 0);
		ring.SetActive (true);
	}

	public void ResetRing () {
		ring.SetActive (false);
	}

	public void Explode () {
		Play (burst);
	}

	public void SadExplode () {
		if (!ring.activeSelf) return;
		Play (sadBurst);
		ResetRing ();
	}

	void Play (GameObject b) {
		// A burst plays as it is enabled, so it is switched off first to play again.
		b.transform.position = ring.transform.position;
		b.SetActive (false);
		b.SetActive (true);
	}
}
