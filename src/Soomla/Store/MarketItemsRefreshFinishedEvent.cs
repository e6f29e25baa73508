using System.Collections.Generic;
using UnityEngine;
using Soomla;

namespace Soomla.Store
{
    /// <summary>
    /// This event is called when getting details of market items has finished successfully. 
	/// See SoomlaEvent class.
    /// </summary>
    public class MarketItemsRefreshFinishedEvent : SoomlaEvent
    {
		/// <summary>
		/// Constructor.
		/// </summary>
		public MarketItemsRefreshFinishedEvent(List<MarketItem> marketItems) : this(marketItems, null) {}

        /// <summary>
		/// Constructor.
		/// </summary>
		public MarketItemsRefreshFinishedEvent(List<MarketItem> marketItems, object sender) : 
            base(sender) {

		    // The caller's list reference is kept, not copied, so later changes to that list show
		    // through getMarketItems.
		    mMarketItems = marketItems;
		}
        
        /// <summary>
        /// Returns list of market items.
		/// See MarketItem class.
        /// </summary>
        /// <returns>List of market items.</returns>
        public List<MarketItem> getMarketItems() { return mMarketItems; }

		/// <summary>
		/// Set only by the constructor; no setter exists.
		/// </summary>
		private List<MarketItem> mMarketItems;
	}
}
