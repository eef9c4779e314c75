// Stand-in for Unity Ads: an ad is ready once initialized, and every ad shown is watched to the end.
using System;

namespace UnityEngine.Advertisements
{
	public enum ShowResult { Finished }

	public class ShowOptions
	{
		public Action<ShowResult> resultCallback;
	}

	public static class Advertisement
	{
		static bool initialized;
		public static void Initialize(string gameId) => initialized = true;
		public static bool IsReady() => initialized;
		public static void Show(string placementId, ShowOptions options)
		{
			Debug.Log("video ad shown");
			options.resultCallback(ShowResult.Finished);
		}
	}
}
