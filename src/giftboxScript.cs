/*
 * Runs a like-for-gift offer. Tapping the giftbox opens a window whose like button saves
 * clickedLIKE and opens a page. When the app resumes, or next starts, with that flag set, a reward
 * message is shown, the bonus start time is saved and the flag is cleared. The gift key keeps the
 * giftbox hidden after that.
 */
using UnityEngine;

public class giftboxScript : MonoBehaviour 
{
	public GameObject giftboxGO;
	public GameObject getSupriseCameraAnchor;
	public static int minutes = 15;
	private System.DateTime giftBonusStart;

	void Awake()
	{
		// With no saved value the current time is used; the time is written and parsed in the
		// current culture's format.
		giftBonusStart = System.DateTime.Parse(PlayerPrefs.GetString("giftBonusStart", System.DateTime.Now.ToString()));
	}

	void Start () 
	{
		getSupriseCameraAnchor.gameObject.SetActive(false);

		if(PlayerPrefs.GetInt("clickedLIKE", 0) == 1)
		{
			giftboxGO.SetActive(false);
			getSupriseCameraAnchor.gameObject.SetActive(false);
			getSupriseNoCheckLikes();
		}
		else if(PlayerPrefs.GetInt("gift", 0) == 0)
		{
			giftboxGO.SetActive(true);
			getSupriseCameraAnchor.gameObject.SetActive(false);
		}
		else
		{
			giftboxGO.SetActive(false);
			getSupriseCameraAnchor.gameObject.SetActive(false);
		}
	}
	public void getSupriseNoCheckLikes()
	{
		Debug.Log("getSupriseNoCheckLikes");
		// This is set before the flag check, so the giftbox stays hidden on later starts even
		// without a like.
		PlayerPrefs.SetInt("gift", 1);
		
		if(PlayerPrefs.GetInt("clickedLIKE", 0) == 1)
		{
			new WarningWindow("Thank you!\nYou got Double Hit Value for " + minutes + " minutes");
			PlayerPrefs.SetString("giftBonusStart", System.DateTime.Now.ToString());
		}
		
		getSupriseCameraAnchor.gameObject.SetActive(false);
		// Clearing the flag stops the reward from repeating on the next resume.
		PlayerPrefs.SetInt ("clickedLIKE", 0);
		PlayerPrefs.Save ();
	}
	public void missOutButtonClick()
	{
		Debug.Log ("missOutButtonClick");
		getSupriseCameraAnchor.gameObject.SetActive(false);
		PelreVelAnalytics.SendEvent ("LikeWindow", "Click", "missOut");
	}
	public void likeForSupriseButtonClick()
	{
		Debug.Log ("likeForSupriseButtonClick");
		getSupriseCameraAnchor.gameObject.SetActive(false);
		PlayerPrefs.SetInt ("clickedLIKE", 1);
		PlayerPrefs.Save ();
		Debug.Log (PlayerPrefs.GetInt ("clickedLIKE", -111111) + "clickedLIKE");
		PelreVelAnalytics.SendEvent ("LikeWindow", "Click", "yesLikeUs");
		Application.OpenURL("http://studio.example/facebook");
	}
	
	public void showCanGetSupriceWindow()
	{
		getSupriseCameraAnchor.gameObject.SetActive(true);
		
		PelreVelAnalytics.SendView ("SupriseForLikeWindow");	
		
		giftboxGO.SetActive(false);
	}

	void FixedUpdate()
	{
		if (Input.touchCount > 0 || Input.GetMouseButton(0))
		{
			Vector2 touchPosition = Input.mousePosition;
			Ray ray 			= Camera.main.ScreenPointToRay(touchPosition);
			RaycastHit hit;
			// Only colliders within 100 units along the tap ray count, matched by the name
			// giftbox.
			if (Physics.Raycast(ray, out hit, 100)) 
			{
				if(hit.collider.name.Equals("giftbox"))
				{
					if(giftboxGO != null) {
						giftboxGO.gameObject.SetActive(false);
						showCanGetSupriceWindow();
					}
				}
			}			
		}
	}
	void OnApplicationPause(bool pauseStatus)
	{
		if(pauseStatus)
		{}
		else
		{						
			Debug.Log (" elore " + PlayerPrefs.GetInt ("clickedLIKE", -111111));
			
			// Coming back from the opened page resumes the app, which grants the reward if the
			// like button set the flag.
			if(PlayerPrefs.GetInt("clickedLIKE", 0) == 1)
			{
				getSupriseNoCheckLikes();
			}
		}
	}
}
