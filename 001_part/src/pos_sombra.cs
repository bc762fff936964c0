/*
 * Every frame, shifts this object's x and z by the static offsets that var_extra copies from its
 * fields, and sets y to var_extra.posY.
 */
using UnityEngine;

public class pos_sombra : MonoBehaviour {
	private float pos_X;
	private float pos_Y;
	private float pos_Z;

	// Update is called once per frame
	void Update () {
		
		pos_X = var_extra.posX;
		pos_Y = var_extra.posY;
		pos_Z = var_extra.posZ;

		// x and z build up, so a posX of 0.1 moves the object 0.1 per frame, while y stays fixed.
		float new_x = transform.position.x + pos_X; 
		Vector3 temp_p = transform.position;
		temp_p.x = new_x;
		transform.position = temp_p;

		float new_y = pos_Y;
		Vector3 temp_y = transform.position;
		temp_y.y = new_y;
		transform.position = temp_y;


		float new_z = transform.position.z + pos_Z; 
		Vector3 temp_z = transform.position;
		temp_z.z = new_z;
		transform.position = temp_z;




	}
}
