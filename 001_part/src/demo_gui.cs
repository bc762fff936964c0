/*
 * Draws one GUI button each frame at height pos_y, which FixedUpdate and letrero work out from the
 * screen size read once in Awake.
 */
using UnityEngine;

public class demo_gui : MonoBehaviour
{
	public int cont =0;
	public float aux = 0;
	public bool posible = false;

	public float x_ini=0;
	public float y_ini=0;
	public float x_fin=0;
	public float y_fin=0;


	public float ancho=0f;
	public float alto=0f;
	
	public float pos_y=0;


	


	void Awake ()
	{
		ancho = Screen.width;
		alto = Screen.height;
		Time.timeScale = 1f;
		cont = 0;
		aux = 0;
		posible = false;
	
	}

	
	void FixedUpdate ()
	{ 
		// cont first reads 1 after about 100 fixed steps; on that step only posible is set, and
		// the else branch runs on every other step.
		aux += 0.01f;
		cont =(int)aux;

		y_ini = -alto/6;
		y_fin = alto/6;
	

		if(cont == 1 && posible == false){
			posible = true;

			}else{

				// pos_y starts again from y_ini each step, so with alto 600 it ends at -100 + 0.1
				// = -99.9.
				pos_y = y_ini;
				if(pos_y < y_fin){
					pos_y += 0.1f;
				}else{
					pos_y -= 0.1f;
				}
		}



	
				
	}

	void OnGUI()
	{
		GUI.Button(new Rect(ancho/4, pos_y , ancho/2.2f, alto/6), ".j.j.j.j.j.j.j.j.j.j.j.j.j.j.j.j.j.j.j.j.j.j.j.j.j.j.j.j.j.j.j.j.j.j.j.j.j.j.j.j.j.j.j.j.j.j.j.j.j.j.j.j.");
	}
	public void letrero(){
		
			y_ini = -alto/6;
			y_fin = alto/6;
			pos_y = y_ini;
			if(pos_y < y_fin){
				pos_y += 0.1f;
			}else{
				pos_y -= 0.1f;
			}
		
	}
}
