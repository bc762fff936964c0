using UnityEngine;

/// <summary>
/// Copies inspector values to statics each frame so pos_sombra can read them without a reference;
/// the last instance to update wins.
/// </summary>
public class var_extra : MonoBehaviour {
	public float posx;
	public float posy;
	public float posz;

	public static float posX;
	public static float posY;
	public static float posZ;
	
	// Update is called once per frame
	void Update () {

		posX = posx;
		posY = posy;
		posZ = posz;
	
	}
}
