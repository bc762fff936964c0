/*
 * Keeps the camera 12 units behind the player's z, read from car_pos.varZ each frame.
 */
using UnityEngine;

[System.Serializable]
public class camara2 : MonoBehaviour {
public void Update () {
float cam_y = car_pos.varZ;
float ultima_y=cam_y - 12;
Vector3 posicion = transform.position;
posicion.z = ultima_y;
transform.position = posicion;
}
}
