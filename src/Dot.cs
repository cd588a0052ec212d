/*
 * Defines the selectable dot types, each pairing a display name with a ProbColor built from
 * parallel color and weight arrays, plus an integer frequency. The static dots table is indexed by
 * the dot number that DotMenu shows and saves in GameData.data.dot, so reordering it changes which
 * dot a saved number refers to.
 */
using UnityEngine;

public class Dot {

	public string name;
	public ProbColor colors;
	public int frequency;

	public Dot (string _n, int[] cols, double[] weights, int freq) {
		colors = new ProbColor (cols, weights);
		name = _n;
		frequency = freq;
	}

	/// <summary>
	/// Colors are 0xRRGGBB values, and each weight belongs to the color at the same position.
	/// </summary>
	public static Dot[] dots = new Dot[] {
		new Dot ("Circle", new int[] {0xFFFFFF,0}, new double[]{1,1},5),
		new Dot ("Square", new int[] {0xFF80,0x80FF}, new double[]{1,
			1},6),
		new Dot ("Basketball", new int[] {0xfd801b,0}, new double[]{6,
			1},6),
		new Dot ("Apple", new int[] {0xdf0606,0x7ed107,0xa03b03,0xee7d7d}, new double[]{8,1,2,1},5),
		new Dot ("Gum", new int[] {0xff78ae,0xe66d9d,0xff86b6}, new double[]{3,1,1},5),
		new Dot ("Smiley", new int[] {0xFEF015,0,0xFFFFFF}, new double[]{3,1,1},5),
		new Dot ("Egg", new int[] {0xFBDE1B,0xffffff}, new double[]{3,5},4),
		new Dot ("Donut", new int[] {0xDB9F58,0xFDAFCC,0x357FFF,0xFBFF35,0xFFD036,0xFF35D6,0xBE35FF}, new double[] {5,8,1,1,1,1,1},5),
		new Dot ("Earth", new int[] {0xA8F7,0xAC34,0xffffff}, new double[]{8,4,1},7),
		new Dot ("Bubble", new int[] {0x63D4FF,0xDCF5FE}, new double[]{1,1},4),
		new Dot ("Balloon", new int[] {0xFF3434,0xFF6F6F}, new double[]{10,1},4),
		new Dot ("Illusion", new int[] {0xFFFFFF,0}, new double[]{1,1},5),
		new Dot ("Wheel", new int[] {0x313131, 0xADADAD,0xD1D1D1},new double[]{10,3,1},6),
		new Dot ("Snowball", new int[] {0xFFFFFF},new double[]{1},5)
	};
	

}
