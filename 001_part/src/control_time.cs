using UnityEngine;

[System.Serializable]
public partial class control_time : MonoBehaviour
{
	
}
