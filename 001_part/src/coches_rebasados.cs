using UnityEngine;

[System.Serializable]
public partial class coches_rebasados : MonoBehaviour
{
	
}
