/*
 * Constructing one writes the message into the scene's WarningWindow text mesh.
 */
using UnityEngine;

public class WarningWindow {

	public WarningWindow(string message)
	{
		GameObject.Find("WarningWindow").GetComponent<tk2dTextMesh>().text = message;
	}
}
