using UnityEngine;
using Soomla.Store;

namespace Soomla.Store
{
    /// <summary>
    /// This abstract class defines a type of purchase. 
    /// Every class that extends this one defines a different way 
    /// of purchasing to be used by a <c>PurchasableVirtualItem</c>. Currently, there 
    /// are two purchase types: Google/Apple Market and Virtual Items.
    /// </summary>
    public abstract class PurchaseType
    {
        /// <summary>
        /// Buys the item that associated with this <c>PurchaseType</c>.
        /// </summary>
		/// <param name="payload">Arbitrary text that will be returned with the 
		/// purchase completed event and can be used to validate the purchase later.</param>
		/// <exception cref="InsufficientFundsException">thrown when the balance of the required 
		/// currency is too low. This can only be thrown when the PurchaseType is PurchaseWithVirtualItem.</exception>
		/// <exception cref="NotEnoughGoodsException">thrown when the balance of the required good
		/// is too low. This can only be thrown when the PurchaseType is PurchaseWithVirtualItem.</exception>
        public abstract void Buy(string payload);

        /// <summary>
        /// Verifies whether the user can afford to buy the associated item.
        /// </summary>
        /// <returns>True if the user can buy the associated item; otherwise false.</returns>
        /// <exception cref="VirtualItemNotFoundException">thrown in case 
        /// the target virtual item doesn't exist in the associated <c>StoreInfo</c>.</exception>
        public abstract bool CanAfford();

		/// <summary>
		/// Gets the associated item's price.
		/// </summary>
		/// <returns>The associated item's price.</returns>
		public abstract string GetPrice();
        
		/// <summary>
		/// The item associated with the PurchaseType.
		/// </summary>
        public PurchasableVirtualItem AssociatedItem;
    }
}
