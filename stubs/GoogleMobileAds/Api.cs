// A plain stand-in for the Google Mobile Ads plugin (not the plugin): no network call and no real
// ad. A requested ad arrives at the end of the frame it was asked for in; showing a loaded ad
// rewards and closes it.
using System;

namespace GoogleMobileAds.Api
{
	public static class MobileAds
	{
		public static void Initialize(string appId) { }
	}

	public class AdRequest
	{
		public class Builder
		{
			public AdRequest Build() => new AdRequest();
		}
	}

	public class Reward : EventArgs
	{
		public string Type;
		public double Amount;
	}

	public class RewardBasedVideoAd
	{
		bool loaded;

		public static RewardBasedVideoAd Instance { get; } = new RewardBasedVideoAd();

		public event EventHandler<EventArgs> OnAdLoaded;
		public event EventHandler<Reward> OnAdRewarded;
		public event EventHandler<EventArgs> OnAdClosed;

		public void LoadAd(AdRequest request, string adUnitId)
		{
			UnityEngine.Engine.EndOfFrame(() =>
			{
				loaded = true;
				OnAdLoaded?.Invoke(this, EventArgs.Empty);
			});
		}

		public bool IsLoaded() => loaded;

		public void Show()
		{
			if (!loaded) return;
			loaded = false;
			Console.WriteLine("Ad: rewarded video shown");
			OnAdRewarded?.Invoke(this, new Reward { Type = "coins", Amount = 150 });
			OnAdClosed?.Invoke(this, EventArgs.Empty);
		}
	}
}
