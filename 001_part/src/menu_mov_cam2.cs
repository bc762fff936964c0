/*
 * Lets a dragged on-screen object pan the camera over a bounded area. Each direction flag, set in
 * the Inspector, makes OnMouseDrag aim the camera 10 units along that axis. Update moves the
 * camera 5% of the way there and clamps x to -21..21 and z to 0..40. The object's own material
 * turns blue while dragged and back to orange on release.
 */
using UnityEngine;       
      
public class menu_mov_cam2 : MonoBehaviour {
	public Camera camara_j;
	
	/// <summary>
	/// Directions this object pushes the camera while dragged. If several are set, the last one
	/// checked in OnMouseDrag decides the target.
	/// </summary>
	public bool btn_up;
	public bool btn_dn;
	public bool btn_lf;
	public bool btn_rg;
	
	float tiempo = 0;
	/// <summary>
	/// 1 while a drag target is active, and 0 after release.
	/// </summary>
	int mover_cam = 0;
	
	Vector3 pos_ini = new Vector3 (-148, 5, 92);
	Vector3 pos_fin = new Vector3(10, 0, 0);

	object old_pos;
	object new_pos;
	
	//COLOR
	Vector4 c_uno = new Vector4 (1f, 0.5f, 0, 0.9f); //NARANJA
	Vector4 c_dos = new Vector4 (0, 0.8f, 1f, 1f); //CELESTE
	
	//AREA PA Q NO SE ME VAYA DE LA PISTA LA CAMARA
	int x_min = -21; int x_max = 21;
	int z_min = 0; int z_max = 40;
	
	Renderer pp; //EL OBJ BOTON DEL CANVAS, quiero que el color se defina por codigo
	
	/// <summary>
	/// Places the camera at pos_ini, which lies outside the bounds, so the first Update clamps it
	/// to (-21, 5, 40). A Renderer must be on this object.
	/// </summary>
	void Awake()
	{
		mover_cam=0;
		((Component) camara_j).transform.position = pos_ini; //inicio de la cam en la pantalla de inicio
		pp = (Renderer) gameObject.GetComponent (typeof(Renderer));//asociamos el objeto del canvas q hemos metido en el comp OJO BUSCA EL OBJ
		pp.material.color = new Vector4 (1f, 0.5f, 0, 0.9f); //naranja
	}
	
	void Update ()
	{
		// Fixed fraction: each Update puts the camera at old_pos plus 5% of the 10-unit step,
		// which is 0.5 units. old_pos only changes in OnMouseDrag, so the camera advances about
		// 0.5 units per drag event.
		tiempo = 0.05f;
		if(mover_cam==1) ((Component) camara_j).transform.position = Vector3.Lerp((Vector3) old_pos, (Vector3) new_pos, tiempo);
		// The clamps run after the move, so the camera ends each frame inside x -21..21 and z
		// 0..40.
		if(!(((Component) camara_j).transform.position.x < x_max))  ((Component) camara_j).transform.position = new Vector3(x_max, ((Component) camara_j).transform.position.y, ((Component) camara_j).transform.position.z);
		if(!(((Component) camara_j).transform.position.x > x_min))  ((Component) camara_j).transform.position = new Vector3(x_min, ((Component) camara_j).transform.position.y, ((Component) camara_j).transform.position.z);	
		if(!(((Component) camara_j).transform.position.z < z_max))  ((Component) camara_j).transform.position = new Vector3(((Component) camara_j).transform.position.x, ((Component) camara_j).transform.position.y, z_max);
		if(!(((Component) camara_j).transform.position.z > z_min))  ((Component) camara_j).transform.position = new Vector3(((Component) camara_j).transform.position.x, ((Component) camara_j).transform.position.y, z_min);	
	}

	public void mover_sel_coche()
	{
		
	}

    /// <summary>
    /// Unity calls this each frame while the mouse stays pressed on this object's collider.
    /// </summary>
    void OnMouseDrag ()
	{
		if(btn_rg)
		{
			old_pos = ((Component) camara_j).transform.position;
			new_pos = new Vector3 (((Component) camara_j).transform.position.x+10, ((Component) camara_j).transform.position.y, ((Component) camara_j).transform.position.z);
			mover_cam = 1;
		}
		
		if(btn_lf)
		{
			
			old_pos = ((Component) camara_j).transform.position;
			new_pos = new Vector3 (((Component) camara_j).transform.position.x-10, ((Component) camara_j).transform.position.y, ((Component) camara_j).transform.position.z);
			mover_cam = 1;
		}
		
		if(btn_up)
		{
			old_pos = ((Component) camara_j).transform.position;
			new_pos = new Vector3 (((Component) camara_j).transform.position.x, ((Component) camara_j).transform.position.y, ((Component) camara_j).transform.position.z+10);
			mover_cam = 1;
		}
		
		if(btn_dn)
		{
			old_pos = ((Component) camara_j).transform.position;
			new_pos = new Vector3 (((Component) camara_j).transform.position.x, ((Component) camara_j).transform.position.y, ((Component) camara_j).transform.position.z-10);
			mover_cam = 1;
		}
		
		pp.material.color = new Vector4 (0, 0.8f, 1f, 1); //AZUL
    }

    void OnMouseUp ()
	{
		mover_cam = 0;
		pp.material.color = new Vector4 (1f, 0.5f, 0, 0.9f); //NARANJA
	}
}
