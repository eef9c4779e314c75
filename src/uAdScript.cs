/*
 * Shows an ad button only when three hours have passed since the last press and an ad is ready,
 * otherwise a countdown. Pressing stores the time and shows the ad, and a finished view saves a
 * bonus start time.
 */
using System;
using UnityEngine;
using UnityEngine.Advertisements;

public class uAdScript : MonoBehaviour 
{
	static GameObject adButton;
	DateTime extraBonusStart;
	public Controller contr;
	private string gameId = "YOUR_GAME_ID";


	void Awake () 
	{
		Advertisement.Initialize (gameId);
		// With no saved value, the bonus start defaults to now.
		extraBonusStart = DateTime.Parse (PlayerPrefs.GetString("extraBonusStart",DateTime.Now.ToString()));
		adButton = GameObject.FindGameObjectWithTag("adButton");
		contr.inappMenu.SetActive (false);
	}

	void Update () 
	{
		if (DateTime.Parse (PlayerPrefs.GetString ("lastAdTime", "2015-01-01")) < DateTime.Now.Subtract (new TimeSpan (3, 0, 0)) && Advertisement.IsReady ()) 
		{
			adButton.SetActive (true);
			contr.inappMenu.transform.Find ("adTextMesh").GetComponent<tk2dTextMesh> ().text = string.Empty;
		} 
		else 
		{
			adButton.SetActive (false);
			DateTime startDate = DateTime.Parse (PlayerPrefs.GetString ("lastAdTime", "2015-01-01")).Add (new TimeSpan (3, 0, 0));
			TimeSpan timeLeft = startDate.Subtract (DateTime.Now);
			// Example: last ad at 10:00, now 11:30, shows 1:30:00.
			contr.inappMenu.transform.Find ("adTextMesh").GetComponent<tk2dTextMesh> ().text = timeLeft.TotalSeconds > 0 ? ("new ad in\n" + timeLeft.Hours + ":" + timeLeft.Minutes.ToString("00") + ":" + timeLeft.Seconds.ToString("00")) : "new ad within seconds";
		}
	}

	void adButtonClick() 
	{
		// Stamped before showing, so a skipped ad still starts the cooldown.
		PlayerPrefs.SetString ("lastAdTime", DateTime.Now.ToString ());

		ShowOptions so = new ShowOptions();
		so.resultCallback = (result) =>
		{
			if (result == ShowResult.Finished) 
			{
				extraBonusStart = DateTime.Now;
				PlayerPrefs.SetString ("extraBonusStart", DateTime.Now.ToString ());
				PlayerPrefs.Save ();
			}
			
		};
		Advertisement.Show (null, so);
	}
}
