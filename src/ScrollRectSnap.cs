using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The skin list: one item a skin of Dot.dots, in order, snapping to the one nearest the centre.
/// </summary>
public class ScrollRectSnap : MonoBehaviour {

	ScrollRect scroll;
	float step;

	public int Focused { get; private set; }

	void Start () {
		scroll = GetComponent<ScrollRect> ();
		step = 1f / (Dot.dots.Length - 1);
		// Opens on the equipped skin.
		Focused = GameData.data.dot;
		Stop ();
	}

	void Update () {
		Focused = Mathf.Clamp (Mathf.RoundToInt (scroll.horizontalNormalizedPosition / step), 0, Dot.dots.Length - 1);
		// Snaps only once the finger lets go, so a drag is never fought.
		if (Input.touchCount == 0) Stop ();
	}

	/// <summary>
	/// Halts the scroll's motion on the focused item.
	/// </summary>
	public void Stop () {
		scroll.velocity = Vector2.zero;
		scroll.horizontalNormalizedPosition = Focused * step;
	}
}
