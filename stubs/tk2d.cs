// Stand-in for 2D Toolkit's UI: a button and a text mesh.
using System;
using UnityEngine;

public class tk2dUIItem : MonoBehaviour
{
	public bool isHoverEnabled;
	public event Action OnClick;
	public void InternalSetIsChildOfAnotherUIItem(bool state) {}
	// What a touch on the button does: a button whose collider is off takes no click.
	public void Click()
	{
		if (GetComponent<Collider>().enabled)
			OnClick?.Invoke();
	}
}

public class tk2dTextMesh : MonoBehaviour
{
	public string text = "";
}
