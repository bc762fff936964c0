/*
 * Counts hits on a barrier by objects named coll_cuerpo or coll_cop and saves the running total
 * under the PlayerPrefs key barrera.
 */
using System;using Boo.Lang;using Boo.Lang.Runtime;using UnityEngine;[System.Serializable]
public class barrera_pat : MonoBehaviour {
	/// <summary>
	/// Shared by all instances; each instance's Start sets it to 0, so the count restarts with
	/// every scene load.
	/// </summary>
	[NonSerialized]
	public static int barr;

	public virtual void Start(){
		barr = 0;
	}

	public virtual void OnCollisionEnter(Collision collision){
		if(collision.gameObject.name == "coll_cuerpo" || collision.gameObject.name == "coll_cop"){
			barr++;
			PlayerPrefs.SetInt("barrera", barr);
		}
	}
}
