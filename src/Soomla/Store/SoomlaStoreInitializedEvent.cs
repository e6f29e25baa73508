using UnityEngine;

namespace Soomla.Store {
    /// <summary>
	/// An instance of this event is created when Soomla store is done initializing.
    /// See SoomlaEvent class.
    /// </summary>
	public class SoomlaStoreInitializedEvent : SoomlaEvent {

		/// <summary>
		/// Constructor.
		/// </summary>
        public SoomlaStoreInitializedEvent() : this(null) {}

        /// <summary>
        /// Constructor.
        /// </summary>
        public SoomlaStoreInitializedEvent(object sender) : base(sender) {}
	}
}
