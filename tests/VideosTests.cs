/*
 * Tests the rewarded-video screens: whether the offer panel appears depending on the app key, and
 * the ad manager screen that counts watched videos, pays gems and then leaves. Saiu reports
 * whether the scene has moved to cenaDesafios, the exit both screens take.
 */
using GoogleMobileAds.Api;
using Soomla.Store;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class VideosTests {

	public VideosTests() {
		Cena.Reset();
	}

	static bool Saiu() {
		return SceneManager.GetActiveScene().name == "cenaDesafios";
	}

	[Fact]
	public void OfereceVideosSoComUmPronto() {
		foreach (var key in new[] { "key", "" }) {
			// The reset inside the loop makes the empty-key pass start clean.
			Cena.Reset();
			Cena.Add<AppODealScript>("appodeal").appKey = key;
			var ask = Cena.Add<AskToShowAdsScript>("ask");
			var panel = ask.panelAskToShowAds = Cena.Obj("Canvas/panel");
			panel.SetActive(false);
			Engine.Frame();
			ask.doAskToShowAds();
			// The panel shows only with a non-empty key. Without a key, the screen leaves for
			// cenaDesafios after one more frame instead.
			Assert.Equal(key != "", panel.activeSelf);
			Engine.Frame();
			Assert.Equal(key == "", Saiu());
		}
	}

	static CenaAdsManagerScript Monta(string key) {
		var ads = Cena.Add<CenaAdsManagerScript>("ads");
		ads.androidAdMobKey = key;
		var bt = ads.btWatchNext = Cena.Obj("Canvas/btWatchNext");
		bt.AddComponent<Image>();
		bt.AddComponent<BoxCollider>();
		bt.AddComponent<WatchNextVideoScript>();
		ads.txtWatched = Cena.Obj("Canvas/txtWatched");
		ads.txtQtdWatched = Cena.Add<Text>("Canvas/txtQtdWatched").gameObject;
		ads.txtLoading = Cena.Obj("Canvas/txtLoading");
		ads.txtWon = Cena.Obj("Canvas/txtWon");
		ads.txtWon.SetActive(false);
		ads.loadingObj = Cena.Obj("Canvas/loading");
		return ads;
	}

	// One test: the ad SDK's loaded state is static, so the order matters.
	[Fact]
	public void TresVideosDao30GemasESemUnidadeSai() {
		Monta("");
		// With an empty ad unit, the screen leaves within 0.6 s of game time.
		Assert.True(Cena.RunUntil(Saiu, 0.6f));

		Cena.Reset();
		// The store is initialized here so that the gem reward has an item to credit.
		SoomlaStore.Initialize(new SoomlaStoreAssets());
		var ads = Monta("unit");
		var qtd = ads.txtQtdWatched.GetComponent<Text>();
		// The first video counts without any click.
		Assert.True(Cena.RunUntil(() => qtd.text == "1"));
		for (int i = 2; i <= 3; i++) {
			// Each click waits for the next ad to load, and the count then rises to 2 and then 3.
			Assert.True(Cena.RunUntil(RewardBasedVideoAd.Instance.IsLoaded));
			Engine.Click(ads.btWatchNext);
			Assert.Equal("" + i, qtd.text);
		}
		Assert.True(ads.txtWon.activeSelf);
		// Three videos pay 30 gems within 1.1 s.
		Assert.True(Cena.RunUntil(() => StoreInventory.GetItemBalance(SoomlaStoreAssets.GEMAS_CURRENCY_ITEM_ID) == 30, 1.1f));
		// The exit must not come within 2.9 s more, but must come within a further 0.2 s.
		Engine.Run(2.9f);
		Assert.False(Saiu());
		Assert.True(Cena.RunUntil(Saiu, 0.2f));
	}
}
