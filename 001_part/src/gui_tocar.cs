/*
 * Adds a component whose FixedUpdate is empty, so it does nothing each step.
 */
using UnityEngine;
[AddComponentMenu("Scripts Carrera/gui_tocar")]
public class gui_tocar : MonoBehaviour
{
	void FixedUpdate()
	{
		
		}

}
