/*
 * Switches a menu scene between a main view and an options view by toggling a logo object and two
 * canvases. Button handlers load other scenes by name. Start and btn_to_main set the same
 * main-view state.
 */
using System;
using UnityEngine;

[Serializable]
public class mp_control_general : MonoBehaviour
{
	public GameObject logo;

	public Canvas menu_gral;

	public Canvas menu_optn;

	public virtual void Start()
	{
		logo.SetActive(true);
		menu_gral.enabled = true;
		menu_optn.enabled = false;
	}

	public virtual void btn_opciones()
	{
		logo.SetActive(false);
		menu_gral.enabled = false;
		menu_optn.enabled = true;
	}

	public virtual void btn_tienda()
	{
		// LoadLevel by name needs the scene to be listed in the build settings.
		Application.LoadLevel("store");
	}

	public virtual void btn_start()
	{
		Application.LoadLevel("seleccion_coches");
	}

	public virtual void btn_to_main()
	{
		logo.SetActive(true);
		menu_gral.enabled = true;
		menu_optn.enabled = false;
	}

	public virtual void Update()
	{
	}

	public virtual void Main()
	{
	}
}
