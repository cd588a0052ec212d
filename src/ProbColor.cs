using UnityEngine;

/// <summary>
/// A skin's colours (0xRRGGBB), each picked with the chance weight / sum of weights.
/// </summary>
public class ProbColor {

	int[] cols;
	double[] weights;
	double total;

	public ProbColor (int[] _cols, double[] _weights) {
		cols = _cols;
		weights = _weights;
		foreach (double w in weights) {
			total += w;
		}
	}

	public Color getRandom () {
		double r = Random.value * total;
		for (int i = 0; i < cols.Length - 1; i++) {
			if (r < weights [i]) return BG.HexToRGB (cols [i]);
			r -= weights [i];
		}
		return BG.HexToRGB (cols [cols.Length - 1]);
	}
}
