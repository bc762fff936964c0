/*
 * Scrolls the _MainTex offset of mt_flecha upward by vel each physics step, with x fixed at 0.
 */
using UnityEngine;

[System.Serializable]
public class animartextura_f : MonoBehaviour {
private float x = 0;
private float y;
private Vector2 offset;
public Material mt_flecha;

public float vel = 0.001f;

public void FixedUpdate(){
	
x=0;
y += vel;

offset = new Vector2(x , y);
mt_flecha.SetTextureOffset ("_MainTex", offset);
}
}
