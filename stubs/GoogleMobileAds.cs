// Stand-in for the AdMob plug-in: a banner loads at once; showing and hiding it only log.
using System;
using UnityEngine;

namespace GoogleMobileAds.Api
{
	public enum AdSize { SmartBanner }
	public enum AdPosition { Bottom }

	public class AdRequest
	{
		public class Builder
		{
			public AdRequest Build() => new AdRequest();
		}
	}

	public class BannerView
	{
		readonly AdPosition position;
		public event EventHandler AdLoaded;
		public BannerView(string adUnitId, AdSize size, AdPosition position) => this.position = position;
		public void LoadAd(AdRequest request)
		{
			Debug.Log("banner loaded at " + position);
			AdLoaded?.Invoke(this, EventArgs.Empty);
		}
		public void Show() => Debug.Log("banner shown");
		public void Hide() => Debug.Log("banner hidden");
	}
}
