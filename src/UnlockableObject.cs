/*
 * Gates one skin's upload button by the object's own name, which picks both the texture under
 * AvailableSkins and the PlayerPrefs key. If that key holds 1 at start, the button unlocks at
 * once. Otherwise it listens to Controller.SkinUnlocked and unlocks only when the broadcast name
 * matches, saving the key.
 */
using UnityEngine;

public class UnlockableObject : MonoBehaviour 
{	
	GameObject				 	locked				= null;
	tk2dUIItem					uploadBtn			= null;
	Texture2D					skin				= null;	
	SkinUploader				skinUpSc			= null;

	void Start () 
	{
		// Resources.Load gives null when no asset has this name.
		skin			= Resources.Load("AvailableSkins/" + this.gameObject.name) as Texture2D;
		skinUpSc		= transform.FindChild("UploadButton/SkinUploader").GetComponent<SkinUploader>();
		skinUpSc.skin	= skin;
		locked 			= transform.FindChild("locked").gameObject;
		uploadBtn 		= transform.FindChild("UploadButton").GetComponent<tk2dUIItem>();
		
		uploadBtn.InternalSetIsChildOfAnotherUIItem(true);
		uploadBtn.isHoverEnabled = true;	
		uploadBtn.transform.GetComponent<Collider>().enabled = false;
		
		if (PlayerPrefs.GetInt(this.gameObject.name) == 1)
		{
			Unlock();
		}
		else
		{
			Controller.SkinUnlocked += UnlockThisObject;
		}		
	}
	void HandleOnClick()
	{
		Debug.Log(" HandleOnClick ");
		skinUpSc.UploadTexture();
	}

	void OnDisable()
	{
		uploadBtn.OnClick -= HandleOnClick;
		Controller.SkinUnlocked -= UnlockThisObject;
	}
	void Unlock()
	{
		locked.SetActive(false);
		uploadBtn.transform.GetComponent<Collider>().enabled = true;
		uploadBtn.OnClick += HandleOnClick;
	}
	public void UnlockThisObject(string name)
	{		
		
		Debug.Log("Unlocking " + name);
		
		
		if (name == this.gameObject.name)
		{			
			// This is saved before Unlock, so the next Start unlocks directly instead of
			// subscribing.
			PlayerPrefs.SetInt(this.gameObject.name, 1);
			PlayerPrefs.Save();
			Unlock();
		}
	}
}
