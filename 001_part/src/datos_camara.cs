using UnityEngine;

[System.Serializable]
public partial class datos_camara : MonoBehaviour
{
}
