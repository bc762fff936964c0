/*
 * Draws a Connect button that sends the ConnectToPlaySertivce message to this object's components,
 * and logs the connect and disconnect events it receives.
 */
using UnityEngine;
using System;

[System.Serializable]
public class JSUseExample : MonoBehaviour {

    public void OnGUI () {

        if(GUI.Button(new Rect(10,70,200,70),"Connect")) { gameObject.SendMessage ("ConnectToPlaySertivce"); }
    }

    public void PlayerConnectd () { Debug.Log("Player Connected Event received"); }

    public void PlayerDisconected () { Debug.Log("Player Disconected Event received"); }
}
