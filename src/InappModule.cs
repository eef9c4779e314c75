/*
 * Forwards two shop purchases: a paid golden pack is saved in PlayerPrefs and announced, while a
 * paid no-ads purchase is only announced.
 */
using System;
using UnityEngine;

public class InappModule : MonoBehaviour {

	public static event Action GoldenPackBought, NoAds;

	void goldenPackButtonClick()
	{
		if (Store.Buy("goldenpack"))
		{
			PlayerPrefs.SetInt("goldenBought", 1);
			PlayerPrefs.Save();
			if (GoldenPackBought != null)
				GoldenPackBought();
		}
	}

	void noAdsButtonClick()
	{
		if (Store.Buy("noads") && NoAds != null)
			NoAds();
	}
}
