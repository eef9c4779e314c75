using System;
using UnityEngine;

public class Controller : MonoBehaviour {

	public static event Action<string> SkinUnlocked;
	public GameObject inappMenu;

	// The game calls this when a skin is earned.
	public static void UnlockSkin(string name)
	{
		if (SkinUnlocked != null)
			SkinUnlocked(name);
	}

	// The shop button opens the in-app menu and the menu's close button closes it.
	void shopButtonClick()
	{
		inappMenu.SetActive(!inappMenu.activeSelf);
	}
}
