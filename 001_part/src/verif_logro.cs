/*
 * Tracks three achievement slots, each with a target value (var_comp), a current value (var_usu)
 * and a done flag. Every physics step compares each slot and, on an exact match, calls
 * ventana_logro.OnClick once and sets the flag, so a slot fires at most once per Awake.
 * cargar_datos runs before the flags are cleared and sets targets from the slot numbers.
 */
using UnityEngine;

[System.Serializable]
public partial class verif_logro : MonoBehaviour
{
	//logro 1
	public int logro_p1_n;
	//logro 2
	public int logro_p2_n;
	//logro 3
	public int logro_p3_n;
	/// <summary>
	/// Target values; they keep their serialized values unless cargar_datos matches a case.
	/// </summary>
	public int logro_p1_var_comp;
	public int logro_p2_var_comp;
	public int logro_p3_var_comp;
	public int logro_p1_tipo_sesion;
	public int logro_p2_tipo_sesion;
	public int logro_p3_tipo_sesion;
	/// <summary>
	/// Current values compared against the targets; nothing in this class changes them.
	/// </summary>
	public int logro_p1_var_usu;
	public int logro_p2_var_usu;
	public int logro_p3_var_usu;
	public bool logro_p1_logrado;
	public bool logro_p2_logrado;
	public bool logro_p3_logrado;
	//ventana emergente del logro
	public gui_n_menu ventana_logro;
	
	public void Awake()
	{
		cargar_datos();
	
		// The flags are cleared on every Awake, so an earlier completion is not remembered across
		// loads.
		logro_p1_logrado = false;
		logro_p2_logrado = false;
		logro_p3_logrado = false;
	}

	public void FixedUpdate() 
	{
		verificar_logros();
	}

	public void verificar_logros()
	{
        // Only exact equality triggers, so a value that jumps from 9 to 11 past a target of 10
        // never fires; with both fields at 0, the slot fires on the first step.
        if (logro_p1_var_comp == logro_p1_var_usu&& !logro_p1_logrado) 
        	{
        		logro_p1_vencido();
        		logro_p1_logrado = true;
        	}
        if (logro_p2_var_comp == logro_p2_var_usu&& !logro_p2_logrado) 
        	{
        		logro_p2_vencido();
        		logro_p2_logrado = true;
        	}
        if (logro_p3_var_comp == logro_p3_var_usu&& !logro_p3_logrado) 
        	{
        		logro_p3_vencido();
        		logro_p3_logrado = true;
        	}
	}
	
	public void OnGUI()
	{
		// Immediate-mode button at (10, 10), 150 by 100 pixels, that only prints a message when
		// clicked.
		if (GUI.Button(new Rect(10, 10, 150, 100), "I am a button"))
            print("You clicked the button!");
	}
	
	/// <summary>
	/// All three handlers make the same call, so the popup does not show which slot was completed.
	/// </summary>
	public void logro_p1_vencido()
	{
		ventana_logro.OnClick();
	}
	
	public void logro_p2_vencido()
	{
		ventana_logro.OnClick();
	}
	
	public void logro_p3_vencido()
	{
		ventana_logro.OnClick();
	}
	
	public void cargar_datos()
	{
		// The slot numbers are reset to 0, which matches none of the cases below, so no target is
		// assigned here.
		logro_p1_n = 0;
        logro_p2_n = 0;
		logro_p3_n = 0;
		
		// Slot 1 covers numbers 1 to 10, slot 2 covers 11 to 20 and slot 3 covers 21 to 30; each
		// case sets the target to 10.
		switch (logro_p1_n)
		{
			case 1:
				logro_p1_var_comp = 10;
				break;
			case 2:
				logro_p1_var_comp = 10;
				break;
			case 3:
				logro_p1_var_comp = 10;
				break;
			case 4:
				logro_p1_var_comp = 10;
				break;
			case 5:
				logro_p1_var_comp = 10;
				break;
			case 6:
				logro_p1_var_comp = 10;
				break;
			case 7:
				logro_p1_var_comp = 10;
				break;
			case 8:
				logro_p1_var_comp = 10;
				break;
			case 9:
				logro_p1_var_comp = 10;
				break;
			case 10:
				logro_p1_var_comp = 10;
				break;
			default:
			    break;
		}
		
		switch (logro_p2_n)
		{
			case 11:
				logro_p2_var_comp = 10;
				break;
			case 12:
				logro_p2_var_comp = 10;
				break;
			case 13:
				logro_p2_var_comp = 10;
				break;
			case 14:
				logro_p2_var_comp = 10;
				break;
			case 15:
				logro_p2_var_comp = 10;
				break;
			case 16:
				logro_p2_var_comp = 10;
				break;
			case 17:
				logro_p2_var_comp = 10;
				break;
			case 18:
				logro_p2_var_comp = 10;
				break;
			case 19:
				logro_p2_var_comp = 10;
				break;
			case 20:
				logro_p2_var_comp = 10;
				break;
			default:
			    break;
		}
		
		switch (logro_p3_n)
		{
			case 21:
				logro_p3_var_comp = 10;
				break;
			case 22:
				logro_p3_var_comp = 10;
				break;
			case 23:
				logro_p3_var_comp = 10;
				break;
			case 24:
				logro_p3_var_comp = 10;
				break;
			case 25:
				logro_p3_var_comp = 10;
				break;
			case 26:
				logro_p3_var_comp = 10;
				break;
			case 27:
				logro_p3_var_comp = 10;
				break;
			case 28:
				logro_p3_var_comp = 10;
				break;
			case 29:
				logro_p3_var_comp = 10;
				break;
			case 30:
				logro_p3_var_comp = 10;
				break;
			default:
			    break;
		}
	}
}
