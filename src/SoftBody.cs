using UnityEngine;

/// <summary>
/// The blob's points. bods, bodBods and startPoses share indices.
/// </summary>
public class SoftBody : MonoBehaviour {

	public GameObject[] bods;
	public Rigidbody2D[] bodBods;
	public Vector3[] startPoses;
	Collider2D[] cols;
	float colsBackAt = -1;

	void Awake () {
		bodBods = new Rigidbody2D[bods.Length];
		startPoses = new Vector3[bods.Length];
		cols = new Collider2D[bods.Length];
		for (int i = 0; i < bods.Length; i++) {
			bodBods [i] = bods [i].GetComponent<Rigidbody2D> ();
			cols [i] = bods [i].GetComponent<Collider2D> ();
			startPoses [i] = bods [i].transform.localPosition;
		}
	}

	void Update () {
		// The colliders come back once the launch has cleared the platform it left.
		if (colsBackAt >= 0 && Time.time >= colsBackAt) {
			SetCols (true);
			colsBackAt = -1;
		}
	}

	public void BrieflyDisableCols () {
		SetCols (false);
		colsBackAt = Time.time + 0.1f;
	}

	void SetCols (bool on) {
		foreach (Collider2D c in cols) {
			c.enabled = on;
		}
	}
}
