using UnityEngine;

public class youtubeHandler : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// Hands the playlist URL to the platform, which opens it outside the game.
	/// </summary>
	public void abreListaTutorialesYT(){
		Application.OpenURL("https://www.youtube.com/watch?v=O6j6qAvhFgs&list=PL-KG5JIU_abdgNzys6UALBccGPw2CjeNR");
	}
}
