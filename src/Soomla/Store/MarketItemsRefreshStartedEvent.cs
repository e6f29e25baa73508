using UnityEngine;

namespace Soomla.Store {
	/// <summary>
	/// An instance of this event is created when getting details of market
	/// items has started.
	/// See SoomlaEvent class.
	/// </summary>
	public class MarketItemsRefreshStartedEvent : SoomlaEvent {

		/// <summary>
		/// Constructor.
		/// </summary>
        public MarketItemsRefreshStartedEvent() : this(null) {}

        /// <summary>
		/// Constructor.
		/// </summary>
        public MarketItemsRefreshStartedEvent(object sender) : base(sender) {}
	}
}
