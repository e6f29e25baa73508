// Stands in for the Soomla store SDK: the store, its item list, its inventory (balances in PlayerPrefs) and its events.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Soomla.Store {
	public static class SoomlaStore {
		public static void Initialize(IStoreAssets storeAssets) {
			StoreInfo.Currencies = storeAssets.GetCurrencies();
			StoreInfo.Items.Clear();
			foreach (VirtualItem[] items in new VirtualItem[][] { StoreInfo.Currencies, storeAssets.GetGoods(), storeAssets.GetCurrencyPacks(), storeAssets.GetNonConsumableItems() }) {
				foreach (VirtualItem item in items) {
					StoreInfo.Items[item.ItemId] = item;
				}
			}
			StoreEvents.OnSoomlaStoreInitialized();

			// The market refresh finishes inside Initialize here, whereas Soomla asks the billing
			// service and reports later.
			StoreEvents.OnMarketItemsRefreshStarted();
			List<MarketItem> marketItems = new List<MarketItem>();
			foreach (VirtualItem item in StoreInfo.Items.Values) {
				PurchaseWithMarket p = item is PurchasableVirtualItem pvi ? pvi.PurchaseType as PurchaseWithMarket : null;
				if (p != null) {
					p.MarketItem.MarketTitle = item.Name;
					p.MarketItem.MarketDescription = item.Description;
					p.MarketItem.MarketPriceAndCurrency = p.GetPrice();
					marketItems.Add(p.MarketItem);
				}
			}
			StoreEvents.OnMarketItemsRefreshFinished(marketItems);
		}

		/// <summary>
		/// Only sets a flag, where Soomla starts the in-app billing service.
		/// </summary>
		public static void StartIabServiceInBg() {
			Billing.Started = true;
		}

		public static void StopIabServiceInBg() {
			Billing.Started = false;
		}
	}

	public static class StoreInfo {
		internal static Dictionary<string, VirtualItem> Items = new Dictionary<string, VirtualItem>();
		public static VirtualCurrency[] Currencies;

		public static VirtualItem GetItemByItemId(string itemId) {
			VirtualItem item;
			if (!Items.TryGetValue(itemId, out item)) {
				throw new VirtualItemNotFoundException(itemId);
			}
			return item;
		}
	}

	public static class StoreInventory {
		public static void BuyItem(string itemId) {
			((PurchasableVirtualItem) StoreInfo.GetItemByItemId(itemId)).PurchaseType.Buy("");
		}

		/// <summary>
		/// An unknown id reads as 0 here, whereas Soomla throws VirtualItemNotFoundException.
		/// </summary>
		public static int GetItemBalance(string itemId) {
			return PlayerPrefs.GetInt(itemId);
		}

		/// <summary>
		/// A pack gives its currency; each change of a currency's balance fires OnCurrencyBalanceChanged.
		/// </summary>
		public static void GiveItem(string itemId, int amount) {
			VirtualItem item = StoreInfo.GetItemByItemId(itemId);
			if (item is VirtualCurrencyPack pack) {
				GiveItem(pack.CurrencyItemId, pack.CurrencyAmount * amount);
				return;
			}
			int balance = GetItemBalance(itemId) + amount;
			PlayerPrefs.SetInt(itemId, balance);
			// Only currencies fire a balance event here; Soomla also fires OnGoodBalanceChanged
			// for goods.
			if (item is VirtualCurrency currency) {
				StoreEvents.OnCurrencyBalanceChanged(currency, balance, amount);
			}
		}

		public static void TakeItem(string itemId, int amount) {
			GiveItem(itemId, -amount);
		}
	}

	public static class StoreEvents {
		public static Action OnSoomlaStoreInitialized = delegate { };
		public static Action OnMarketItemsRefreshStarted = delegate { };
		public static Action<string> OnMarketItemsRefreshFailed = delegate { };
		public static Action<List<MarketItem>> OnMarketItemsRefreshFinished = delegate { };
		public static Action<PurchasableVirtualItem> OnMarketPurchaseStarted = delegate { };
		public static Action<PurchasableVirtualItem, string, Dictionary<string, string>> OnMarketPurchase = delegate { };
		public static Action<PurchasableVirtualItem> OnItemPurchaseStarted = delegate { };
		public static Action<PurchasableVirtualItem, string> OnItemPurchased = delegate { };
		public static Action<int> OnUnexpectedStoreError = delegate { };
		public static Action<VirtualCurrency, int, int> OnCurrencyBalanceChanged = delegate { };
	}
}
