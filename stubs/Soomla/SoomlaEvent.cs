// Stands in for the Soomla SDK: SoomlaEvent, the base of the event classes in src/Soomla.
namespace Soomla {
	public class SoomlaEvent {
		public SoomlaEvent(object sender) {
		}
	}
}
