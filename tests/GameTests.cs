/*
 * Drives the example's scene through Game.Start and Game.Step and searches the printed log and
 * state lines. PlayerPrefs survive between Run calls in one test, so a test can restart the scene
 * and check what was saved.
 */
using System;
using System.IO;
using System.Reflection;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

// One class, as the scripts share static state; each test starts the example's scene anew.
public class GameTests
{
	/// <summary>
	/// xUnit builds a new instance per test, so this clears the static prefs, the purchase flag and
	/// the banner before each one.
	/// </summary>
	public GameTests()
	{
		PlayerPrefs.DeleteAll();
		Store.paid = false;
		ResetBanner();
	}

	// admobBannerScript keeps its banner in a static, so only the first Start of a run makes one.
	static void ResetBanner() => typeof(admobBannerScript).GetField("bannerView", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);

	static string Run(params string[] lines)
	{
		StringWriter output = new StringWriter();
		// Debug.Log writes to Console, so log lines and state lines land in one buffer in order.
		Console.SetOut(output);
		Game.Start();
		foreach (string line in lines)
			output.WriteLine(Game.Step(line));
		return output.ToString();
	}

	[Fact]
	public void SkinUnlocksForItsOwnNameOnlyAndStaysUnlocked()
	{
		// No skin is named nobody, so nothing unlocks; the later Run checks that the unlock
		// outlives a restart.
		Assert.Contains("knight locked, ninja locked", Run("unlock nobody"));
		Assert.Contains("knight unlocked, ninja locked", Run("unlock knight"));
		Assert.Contains("knight unlocked, ninja locked", Run("swords 0"));
	}

	[Fact]
	public void UnlockedSkinUploadsAndOpensTheWebView()
	{
		string output = Run("click knight", "unlock knight", "click knight");
		// The click before the unlock must not upload, so exactly one upload line is expected.
		Assert.Single(Regex.Matches(output, "Uploading skin knight"));
		Assert.Contains("web view loads " + GameObject.Find("webView").GetComponent<MyWebViewGameObject>().homeURL, output);
	}

	[Fact]
	public void PaidGoldenPackUnlocksTheGoldSkin()
	{
		Store.paid = true;
		string output = Run("send inappMenu goldenPackButtonClick", "click gold");
		Assert.Contains("gold unlocked", output);
		Assert.Contains("Uploading skin gold", output);
		Assert.Contains("gold unlocked", Run("swords 0"));
	}

	[Fact]
	public void PaidNoAdsHidesTheBannerAndNoneIsMadeAgain()
	{
		Store.paid = true;
		string output = Run("send inappMenu noAdsButtonClick");
		Assert.Contains("banner loaded at Bottom", output);
		Assert.Contains("banner hidden", output);
		ResetBanner();
		// With the no-ads purchase kept in prefs and the static cleared, a fresh Start must load
		// no banner.
		Assert.DoesNotContain("banner loaded", Run());
	}

	[Fact]
	public void UnpaidPurchasesChangeNothing()
	{
		string output = Run("send inappMenu goldenPackButtonClick", "send inappMenu noAdsButtonClick");
		Assert.Contains("gold locked", output);
		Assert.DoesNotContain("banner hidden", output);
		Assert.Equal(0, PlayerPrefs.GetInt("goldenBought") + PlayerPrefs.GetInt("adsunlocked"));
	}

	[Fact]
	public void WatchedAdStartsTheCooldownAndSavesTheBonus()
	{
		string output = Run("send controller shopButtonClick", "send ads adButtonClick");
		Assert.Contains("menu shown, ad button shown, ad text \"\"", output);
		// The cooldown text starts just under three hours, so only the hour and the minutes are
		// pinned.
		Assert.Contains("menu shown, ad button hidden, ad text \"new ad in 2:59:", output);
		Assert.NotEqual("", PlayerPrefs.GetString("extraBonusStart"));
	}

	[Fact]
	public void AdButtonWaitsOutThreeHours()
	{
		PlayerPrefs.SetString("lastAdTime", DateTime.Now.AddMinutes(-179).ToString());
		// 179 minutes ago leaves under one minute of the three hours, shown as 0:00:5x seconds;
		// 181 minutes ago is past it.
		Assert.Contains("ad button hidden, ad text \"new ad in 0:00:5", Run("swords 0"));
		PlayerPrefs.SetString("lastAdTime", DateTime.Now.AddMinutes(-181).ToString());
		Assert.Contains("ad button shown", Run("swords 0"));
	}

	[Fact]
	public void LikeFromTheGiftBoxIsRewardedOnResume()
	{
		string output = Run("tap 5 5", "send gift likeForSupriseButtonClick", "send gift OnApplicationPause false");
		Assert.Contains("like window shown, gift box hidden", output);
		Assert.Contains("OpenURL http", output);
		Assert.Contains("like window hidden, gift box hidden, warning \"Thank you! You got Double Hit Value for 15 minutes\"", output);
		// The reward must leave the clickedLIKE flag at 0.
		Assert.Equal(0, PlayerPrefs.GetInt("clickedLIKE"));
	}

	[Fact]
	public void TapBesideTheGiftBoxDoesNothingAndMissOutJustCloses()
	{
		string output = Run("tap 6 6", "tap 5 5", "send gift missOutButtonClick");
		Assert.Contains("like window hidden, gift box shown", output);
		Assert.Contains("like window hidden, gift box hidden, warning \"\"", output);
		Assert.Equal(0, PlayerPrefs.GetInt("clickedLIKE"));
	}

	[Fact]
	public void LikeIsRewardedOnceAtTheNextStart()
	{
		Run("send gift likeForSupriseButtonClick");
		string output = Run("send gift OnApplicationPause false");
		// The second Run's Start handles the saved like, and that line must appear exactly once.
		Assert.Single(Regex.Matches(output, "getSupriseNoCheckLikes"));
		Assert.Contains("gift box hidden, warning \"Thank you!", output);
	}

	[Fact]
	public void CountersFollowTheTapManager()
	{
		Assert.Contains("pickaxes 3, swords 4", Run("pickaxes 3", "swords 4"));
	}

	[Fact]
	public void CoinTurnsEachPhysicsStep()
	{
		// Start sends no FixedUpdate, so the angle of 3 comes from the two Steps' physics
		// messages.
		Assert.EndsWith("coin 3", Run("swords 0", "swords 0").TrimEnd());
	}
}
