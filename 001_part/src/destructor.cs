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
			// Destroys the piece that entered, not another with the same name.
			Destroy(other.gameObject);
		}
	}
	
}
