/*
 * Shares a static flag, mover: true on Awake, cleared when a trigger destroys whatever entered it.
 */
using UnityEngine;

[System.Serializable]
public partial class colision : MonoBehaviour
{
    [System.NonSerializedAttribute]
	public static bool mover;

	public void Awake()
	{
		mover = true;
	}

	public void OnTriggerEnter (Collider other)
	{
		mover = false;
		Destroy(other.gameObject);
	}
}
