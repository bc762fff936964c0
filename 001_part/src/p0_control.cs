/*
 * Plays an intro sequence on fixed steps: the letter slides between two points, then the camera
 * glides to its second pose, then the main menu loads.
 */
using UnityEngine;
using UnityEngine.UI;

public class p0_control : MonoBehaviour {
	public GameObject cnt_letra;
	public Camera cnt_camar;

	float tmp_gener, tmp_camar, tmp_letra;
	
	object old_pos1, new_pos1, old_rot1, new_rot1;
	object old_pos2, new_pos2;	
		
	Vector3 pos0c = new Vector3 ((float)- 2, (float)2, -1),
	pos1c = new Vector3 (-0.87f, 3.09f, (float)- 3.04),
	pos0b = new Vector3 (-1.808f, -0.58f, (float).13),
	pos1b = new Vector3 ((float)- 2.41, -0.58f, (float).13);
	
	Quaternion rot0c = Quaternion.Euler (60f, 15f, 19f),
	rot1c = Quaternion.Euler (58f, 16.06f, (float)16.6);

	// Use this for initialization
	void Start () {
		old_pos1 = pos0c;
		new_pos1 = pos1c;
		old_rot1 = rot0c;
		new_rot1 = rot1c;
	
		old_pos2 = pos0b;
		new_pos2 = pos1b;
	}

	/// <summary>
	/// tmp_gener gains 0.01 per step, so the menu loads after about 100 steps. The letter reaches
	/// its end after 20 steps, and the camera then needs 25 more, finishing before the load. Lerp
	/// clamps, so the letter keeps calling mover_letra without overshooting.
	/// </summary>
	void FixedUpdate () {
		tmp_gener += 0.01f;
		mover_letra ();

		if (tmp_letra >= 1) {
			mover_cam ();
		}
		
		if (tmp_gener >= 1) {
			Application.LoadLevel("menu_principal");
		}
	}

	public void mover_cam () {		
		tmp_camar += 0.04f;
		cnt_camar.transform.position = Vector3.Lerp ((Vector3)old_pos1, (Vector3)new_pos1, tmp_camar); 
		cnt_camar.transform.rotation = Quaternion.Lerp ((Quaternion)old_rot1, (Quaternion)new_rot1, tmp_camar);
	}

	public void mover_letra () {
		tmp_letra += 0.05f;
		cnt_letra.transform.position = Vector3.Lerp ((Vector3)old_pos2, (Vector3)new_pos2, tmp_letra); 
	}	
}
