using UnityEngine;

namespace Soomla.Store {
    /// <summary>
	/// An instance of this event is created when a user initiates the restore 
	/// transactions process.
    /// See SoomlaEvent class.
    /// </summary>
	public class RestoreTransactionsStartedEvent : SoomlaEvent {

		/// <summary>
		/// Constructor.
		/// </summary>
        public RestoreTransactionsStartedEvent() : this(null) {}

        /// <summary>
        /// Constructor.
        /// </summary>
        public RestoreTransactionsStartedEvent(object sender) : base(sender) {}
	}
}
