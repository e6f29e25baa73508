// Stands in for the Soomla store SDK: the two ways to buy an item, the market item and the store's exceptions.
using System;
using System.Collections.Generic;
using System.Globalization;

namespace Soomla.Store {
	public class MarketItem {
		public string MarketTitle, MarketDescription, MarketPriceAndCurrency;
		internal double Price;

		/// <summary>
		/// productId is dropped here; Soomla's MarketItem keeps it as ProductId.
		/// </summary>
		public MarketItem(string productId, double price) {
			Price = price;
		}
	}

	public class PurchaseWithMarket : PurchaseType {
		public MarketItem MarketItem;

		public PurchaseWithMarket(MarketItem marketItem) {
			MarketItem = marketItem;
		}

		/// <summary>
		/// Without Paid, nothing follows the start event; Soomla instead reports the market
		/// purchase as completed, cancelled or failed.
		/// </summary>
		public override void Buy(string payload) {
			StoreEvents.OnMarketPurchaseStarted(AssociatedItem);
			if (Billing.Paid) {
				StoreInventory.GiveItem(AssociatedItem.ItemId, 1);
				StoreEvents.OnMarketPurchase(AssociatedItem, payload, new Dictionary<string, string>());
			}
		}

		public override bool CanAfford() {
			return true;
		}

		public override string GetPrice() {
			return MarketItem.Price.ToString("0.00", CultureInfo.InvariantCulture);
		}
	}

	public class PurchaseWithVirtualItem : PurchaseType {
		string targetItemId;
		int amount;

		public PurchaseWithVirtualItem(string targetItemId, int amount) {
			this.targetItemId = targetItemId;
			this.amount = amount;
		}

		public override void Buy(string payload) {
			if (!CanAfford()) {
				throw new InsufficientFundsException(targetItemId);
			}
			StoreEvents.OnItemPurchaseStarted(AssociatedItem);
			StoreInventory.TakeItem(targetItemId, amount);
			StoreInventory.GiveItem(AssociatedItem.ItemId, 1);
			StoreEvents.OnItemPurchased(AssociatedItem, payload);
		}

		public override bool CanAfford() {
			return StoreInventory.GetItemBalance(targetItemId) >= amount;
		}

		public override string GetPrice() {
			return amount.ToString();
		}
	}

	public class InsufficientFundsException : Exception {
		public InsufficientFundsException(string itemId) : base("Not enough " + itemId) {
		}
	}

	public class VirtualItemNotFoundException : Exception {
		public VirtualItemNotFoundException(string itemId) : base("No item " + itemId) {
		}
	}
}
