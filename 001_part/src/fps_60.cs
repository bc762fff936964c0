/*
 * Each physics step sets the target frame rate to 30 if fps_30, then to 60 if af, so af wins when
 * both are set.
 */
using UnityEngine;

[System.Serializable]
public partial class fps_60 : MonoBehaviour
{
	public bool fps_30;
	public bool af;
	
	public void FixedUpdate()
	{
		if(fps_30)
			Application.targetFrameRate = 30;
		if(af)
			Application.targetFrameRate = 60;
	}
}
