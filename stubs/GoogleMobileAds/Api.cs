// Stands in for the Google Mobile Ads SDK: a rewarded video loads at once for a non-empty ad unit id.
using System;

namespace GoogleMobileAds.Api
{
	public class AdRequest
	{
		public class Builder
		{
			public AdRequest Build()
			{
				return new AdRequest();
			}
		}
	}

	public class Reward : EventArgs
	{
		public string Type;
		public double Amount;
	}

	public class AdFailedToLoadEventArgs : EventArgs
	{
		public string Message;
	}

	public class CustomNativeEventArgs : EventArgs
	{
	}

	public class RewardBasedVideoAd
	{
		public static readonly RewardBasedVideoAd Instance = new RewardBasedVideoAd();

		public event EventHandler<EventArgs> OnAdLoaded, OnAdOpening, OnAdClosed;
		public event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;
		public event EventHandler<Reward> OnAdRewarded;

		bool loaded;

		public bool IsLoaded()
		{
			return loaded;
		}

		/// <summary>
		/// Loads at once and fires OnAdLoaded before returning, unlike the real SDK, which loads
		/// over the network and calls back later.
		/// </summary>
		public void LoadAd(AdRequest request, string adUnitId)
		{
			if (adUnitId == "")
			{
				OnAdFailedToLoad?.Invoke(this, new AdFailedToLoadEventArgs { Message = "No ad unit id" });
				return;
			}
			loaded = true;
			OnAdLoaded?.Invoke(this, EventArgs.Empty);
		}

		public void Show()
		{
			if (!loaded)
				return;
			loaded = false;
			OnAdOpening?.Invoke(this, EventArgs.Empty);
			OnAdRewarded?.Invoke(this, new Reward { Type = "video", Amount = 1 });
			OnAdClosed?.Invoke(this, EventArgs.Empty);
		}
	}
}
