using System;
using System.Collections.Generic;
using UnityEngine;

namespace Soomla.Store
{
    /// <summary>
    /// An instance of this event is created when the user makes a purchase in 
    /// the market to any PurchasableVirtualItem.
    /// See SoomlaEvent class.
    /// </summary>
    public class MarketPurchaseEvent : SoomlaEvent {

        /// <summary>
        /// Constructor.
        /// </summary>
        public MarketPurchaseEvent(PurchasableVirtualItem purchasableVirtualItem,
                                   string payload, 
                                   Dictionary<string, string> extraInfo) : 
            this(purchasableVirtualItem, payload, extraInfo, null) { }

        /// <summary>
        /// Constructor.
        /// </summary>
        public MarketPurchaseEvent(PurchasableVirtualItem purchasableVirtualItem, 
                                   string payload, 
                                   Dictionary<string, string> extraInfo, 
                                   System.Object sender) : base(sender)  {
            
            // These readonly fields can be set only in this constructor, and no argument is
            // checked for null.
            this.PurchasableVirtualItem = purchasableVirtualItem;
			this.Payload = payload;
            // The dictionary reference is shared with the caller, so its contents stay mutable
            // after the event is created.
            this.ExtraInfo = extraInfo;
        }

        /// <summary>
        /// Holds the PurchasableVirtualItem associated with this event.
        /// </summary>
        public readonly PurchasableVirtualItem PurchasableVirtualItem;

        /// <summary>
        /// Holds the payload string associated with this event.
        /// </summary>
		public readonly string Payload;

        /// <summary>
        /// Holds the extra info dictionary associated with this event.
        /// </summary>
        public readonly Dictionary<string, string> ExtraInfo;
    }
}
