/*
 * Gates a skin upload button behind the golden pack purchase. The button's collider starts
 * disabled. Unlock runs at start if the saved goldenBought flag is 1, or later when the purchase
 * event fires. It then hides the locked overlay and sends clicks to the uploader.
 */
using System;
using UnityEngine;

public class UnlockGold : MonoBehaviour {

	public Texture2D	skin		= null;
	SkinUploader		skinUpSc	= null;

	tk2dUIItem			uploadBtn	= null;
	GameObject			locked		= null;

	void Start () 
	{
		skinUpSc	= transform.FindChild("UploadButton/SkinUploader").GetComponent<SkinUploader>();
		skinUpSc.skin	= skin;
		locked 		= transform.FindChild("locked").gameObject;

		uploadBtn = transform.FindChild("UploadButton").GetComponent<tk2dUIItem>();
		uploadBtn.InternalSetIsChildOfAnotherUIItem(true);
		uploadBtn.isHoverEnabled = true;
		
		// The collider stays off until Unlock, so the locked button cannot be clicked.
		uploadBtn.transform.GetComponent<Collider>().enabled = false;
		
		if (PlayerPrefs.GetInt("goldenBought") == 1) {
			Unlock();
			Debug.Log("Inside UnlockGold1");
		}

		InappModule.GoldenPackBought +=  new Action(Unlock);	
	}
	void Unlock()
	{
		locked.SetActive(false);
		uploadBtn.transform.GetComponent<Collider>().enabled = true;
		uploadBtn.OnClick += HandleOnClick;
		Debug.Log("Inside UnlockGold2");
	}
	void OnDisable()
	{
		uploadBtn.OnClick -= HandleOnClick;
		// A new delegate for the same method and target still removes the earlier subscription.
		InappModule.GoldenPackBought -=  new Action(Unlock);	
	}
	void HandleOnClick()
	{
		skinUpSc.UploadTexture();
	}
}
