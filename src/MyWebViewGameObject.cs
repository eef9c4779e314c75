/*
 * Holds a public start address string, set in the Unity inspector.
 */
using UnityEngine;

public class MyWebViewGameObject : MonoBehaviour {

    public string homeURL = "https://minecraft.net/profile"; 

}
