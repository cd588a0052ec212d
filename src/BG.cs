/*
 * Colors a four-vertex background mesh and sends a fifth, fog color to a Generator, either at once
 * through SetBG or gradually through FadeBG, which Update then blends over changeTime seconds.
 * curColors is filled only by the int overload of SetBG and at the end of a fade, so each fade
 * starts from whatever those last set.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

public class BG : MonoBehaviour {

	MeshFilter mesh;

	Color32[] colors = new Color32[4];
	Color32[] curColors = new Color32[5];
	Color32[] targetColors = new Color32[5];

	float startTime;
	float changeTime=1;

	bool lerping=false;

	public Image pButton;

	public bool main=false;

	public Generator gen;

	// Use this for initialization
	void OnEnable () {

		mesh = GetComponent<MeshFilter> ();

	}
	
	void Start () {
	}
	void Update () {
		LerpColor ();
	}

	void LerpColor () {
		if (lerping) {
			float p = Time.time - startTime;

			// f goes past 1 once the fade time is over; Color32.Lerp clamps it, so that frame
			// lands exactly on the target colors.
			float f = p / changeTime;
		
			SetBG (
				Color32.Lerp (curColors[0], targetColors[0], f),
				Color32.Lerp (curColors[1], targetColors[1], f),
				Color32.Lerp (curColors[2], targetColors[2], f),
				Color32.Lerp (curColors[3], targetColors[3], f),
				Color32.Lerp (curColors[4], targetColors[4], f)
			);

			// Copying the targets makes them the starting colors of the next fade.
			if (f > 1) {
				lerping = false;
				Array.Copy(targetColors, curColors, curColors.Length);
			}
		}
	}

	public void FadeBG(int[] cols, int fog, float time)
	{
		changeTime = time;
		targetColors [0] = HexToRGB (cols [0]);
		targetColors [1] = HexToRGB (cols [1]);
		targetColors [2] = HexToRGB (cols [2]);
		targetColors [3] = HexToRGB (cols [3]);
		targetColors [4] = HexToRGB (fog);
		lerping = true;
		startTime = Time.time;
	}

	public void SetBG(int[] cols, int fog)
	{
		if (cols == null) {
			return;
		}
		Color32 fogCol = HexToRGB (fog);
		SetBG (HexToRGB (cols [0]), HexToRGB (cols [1]), HexToRGB (cols [2]), HexToRGB (cols [3]), fogCol);
		curColors [0] = colors [0];
		curColors [1] = colors [1];
		curColors [2] = colors [2];
		curColors [3] = colors [3];
		curColors [4] = fogCol;
	}
	/// <summary>
	/// The Color32 values from HexToRGB convert to Color here, and back to Color32 on storage; the
	/// mesh needs exactly four vertices to match the array.
	/// </summary>
	public void SetBG(Color c1, Color c2, Color c3, Color c4, Color fog)
	{
		colors [0] = c1;
		colors [1] = c2;
		colors [2] = c3;
		colors [3] = c4;
		mesh.mesh.colors32 = colors;

		if (gen != null) {
			gen.SetColor(fog);
		}
	}


	/// <summary>
	/// For example, 0xFF8000 gives R 255, G 128, B 0; bits above the low 24 are dropped, and alpha
	/// is always 255.
	/// </summary>
	public static Color32 HexToRGB(int color)
	{
		byte R = (byte)((color >> 16) & 0xFF); // extract the red byte
		byte G = (byte)((color >> 8) & 0xFF); // extract the green byte
		byte B = (byte)((color) & 0xFF); // extract the blue byte
		return new Color32 (R, G, B, 255);
	}
}
