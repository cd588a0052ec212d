using UnityEngine;

public class DotTexture : MonoBehaviour {


	public Texture[] dots;
	// Use this for initialization
	void Start () {
		// The textures must follow the order of Dot.dots. A saved index outside this array throws.
		GetComponent<Renderer>().material.mainTexture = dots [GameData.data.dot];

	}
	
	// Update is called once per frame
	void Update () {
	}
}
