/*
 * Resets time scale to normal and shows a button loading nivel_1_desierto.
 */
using UnityEngine;

public class menu_demo : MonoBehaviour {
	void Awake(){
		Time.timeScale = 1;
	}
	
	void OnGUI(){
		if(GUI.Button(new Rect(200, 200, 150, 100), "JUGAR"))
			Application.LoadLevel("nivel_1_desierto");
	}
}
