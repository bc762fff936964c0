/*
 * Each frame asks Unity to destroy this object after a three-second delay.
 */
using UnityEngine;
[AddComponentMenu("Scripts Carrera/destruir_obj")]
[System.Serializable]
public partial class destruir_obj : MonoBehaviour
{
	public void Update () 
	{
		Destroy(gameObject, 3.0f);
	}
}
