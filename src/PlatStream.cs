using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// A column of items on one wall: spawned at the spawn point a gap apart, moved at speed, and
/// destroyed past destroy y.
/// </summary>
public class PlatStream {

	float spY, spX, destY, speed;
	Dir direction;
	GameObject plat;
	List<GameObject> items = new List<GameObject> ();
	Color32 tint = new Color32 (255, 255, 255, 255);

	public float gap = 3;
	/// <summary>
	/// Distance left to travel before the next spawn. The first item spawns at once.
	/// </summary>
	public float toNext = 0;

	public PlatStream (float _spY, float _spX, float _destY, float _speed, Dir _direction, GameObject _plat) {
		spY = _spY;
		spX = _spX;
		destY = _destY;
		speed = _speed;
		direction = _direction;
		plat = _plat;
	}

	public void Update () {
		float step = speed * Time.deltaTime;
		float dy = direction == Dir.Up ? step : -step;

		for (int i = items.Count - 1; i >= 0; i--) {
			items [i].transform.position += new Vector3 (0, dy, 0);
			float y = items [i].transform.position.y;
			if (direction == Dir.Up ? y > destY : y < destY) {
				Object.Destroy (items [i]);
				items.RemoveAt (i);
			}
		}

		toNext -= step;
		if (toNext <= 0) {
			GameObject g = Object.Instantiate (plat);
			g.transform.position = new Vector3 (spX, spY, 0);
			Tint (g);
			items.Add (g);
			toNext += gap;
		}
	}

	public void SetColor (Color32 c) {
		tint = c;
		foreach (GameObject g in items) {
			Tint (g);
		}
	}

	void Tint (GameObject g) {
		g.GetComponent<SpriteRenderer> ().color = tint;
	}

	public void Clear () {
		foreach (GameObject g in items) {
			Object.Destroy (g);
		}
		items.Clear ();
	}
}
