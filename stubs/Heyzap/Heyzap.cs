// Stand-in for the Heyzap ad SDK, not the SDK itself: it shows no ad and records each call in the
// Unity stand-in's log, for the host to print and the tests to read.
using UnityEngine;

namespace Heyzap
{
	public static class HeyzapAds
	{
		public const int FLAG_NO_OPTIONS = 0;

		public static void Start(string publisherId, int options)
		{
			Engine.Record("ad", null, "HeyzapAds.Start " + publisherId);
		}

		public static void ShowMediationTestSuite()
		{
			Engine.Record("ad", null, "HeyzapAds.ShowMediationTestSuite");
		}
	}

	public static class HZVideoAd
	{
		public static void Fetch()
		{
			Engine.Record("ad", null, "HZVideoAd.Fetch");
		}

		public static void Show()
		{
			Engine.Record("ad", null, "HZVideoAd.Show");
		}
	}

	public static class HZInterstitialAd
	{
		public static void Show()
		{
			Engine.Record("ad", null, "HZInterstitialAd.Show");
		}
	}
}
