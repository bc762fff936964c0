/*
 * Scrolls the material's _MainTex offset down by n each physics step, keeping x at 0.
 */
using UnityEngine;

[System.Serializable]
public class animartext_escu : MonoBehaviour {
private float x = 0;
private float y;
private Vector2 offset;
public float n;

public Material mt_esc;


public void FixedUpdate(){
	
x=0;
y -= n;

offset = new Vector2(x , y);
mt_esc.SetTextureOffset ("_MainTex", offset);
}
}
