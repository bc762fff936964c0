/*
 * Toggles a pause with an on-screen button by switching Time.timeScale between 1 and 0. Awake
 * resets both the flag and the time scale when the object loads.
 */
using UnityEngine;

[System.Serializable]
public class boton : MonoBehaviour {
	public bool pausa;

	public void Awake(){
		pausa = false;
		Time.timeScale = 1;
	}

	public void OnGUI () {

	 if(GUI.Button(new Rect(10, 10, 150, 100), "pausa")) 
	 {
	 
	 	if(pausa)
	 	{
	 		Time.timeScale=1;
	 		pausa = false;
	 	}
	 	else{
	 		Time.timeScale=0;
	 		pausa = true;
	 	}
	 }

	}
}
