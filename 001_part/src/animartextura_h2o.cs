/*
 * Scrolls the _NormalMap offset of mat_agua diagonally, by vel_x and vel_y, each physics step.
 */
using UnityEngine;

[System.Serializable]
public class animartextura_h2o : MonoBehaviour {
private float x;
private float y;

private Vector2 offset;

public Material mat_agua;
public float vel_x = 0.001f;
public float vel_y = 0.001f;

public void FixedUpdate(){

x += vel_x;
y += vel_y;

offset = new Vector2(x , y);
mat_agua.SetTextureOffset ("_NormalMap", offset);
}
}
