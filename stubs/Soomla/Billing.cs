// Stands in for the market's billing service, which is not rebuilt: it answers unpaid unless a test sets Paid.
namespace Soomla.Store {
	public static class Billing {
		public static bool Paid;
		public static bool Started { get; internal set; }
	}
}
