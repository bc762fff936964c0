using UnityEngine;

[System.Serializable]
public partial class fog_controller : MonoBehaviour
{
	public void Awake()
	{
		// Uses this component's enabled state; in Linear mode density has no effect, only start
		// and end distance.
		RenderSettings.fog = enabled;  // your fog own controller
		RenderSettings.fogMode = FogMode.Linear; // will interact with the distance
		RenderSettings.fogColor = Color.gray;
		RenderSettings.fogDensity = 0.1f;     // play with the density to create more or less fog
	}
}
