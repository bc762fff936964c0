/*
 * Component whose Start and FixedUpdate bodies are empty, so it adds no behavior.
 */
using UnityEngine;

[System.Serializable]
public partial class combo : MonoBehaviour
{
	public void Start () 
	{
	
	}

	public void FixedUpdate()
	{
	
	}
}
