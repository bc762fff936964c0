using UnityEngine;

[System.Serializable]
public partial class destructor : MonoBehaviour
{
	public void Update()
	{
		// Keeps this trigger 108 units behind the car so it meets pieces that have been passed.
		float z = car_pos.varZ - 108;
		Vector3 pos = transform.position;
		pos.z = z;
		transform.position = pos;
	}
	
	public void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.name == "piso1(Clone)")
		{
			Debug.Log("destruir piso");
			// Destroys the first object found with that name, which may differ from the one that
			// entered.
			Destroy(GameObject.Find("piso1(Clone)"));
		}
	}
	
}
