using UnityEngine;

using Soomla.Store;

namespace Soomla {
    /// <summary>
    /// This event is called when getting details of market items
    /// fails.
    /// </summary>
    public class MarketItemsRefreshFailedEvent : SoomlaEvent {

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="errorMessage">Description of the failure</param>
        public MarketItemsRefreshFailedEvent(string errorMessage)
                : this(errorMessage, null) {
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="errorMessage">Description of the failure</param>
        /// <param name="sender">Process initiator</param>
        public MarketItemsRefreshFailedEvent(string errorMessage,
                                             object sender)
                : base(sender) {
            // The message is stored as given with no null check, and the one-argument constructor
            // passes a null sender, so handlers must accept either being null.
            ErrorMessage = errorMessage;
        }

        /// <summary>
        /// Holds the description of the failure
        /// </summary>
        public string ErrorMessage;
    }
}
