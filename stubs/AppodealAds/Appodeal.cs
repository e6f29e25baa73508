// Stands in for the Appodeal ad SDK: a non-empty app key gets a video of the asked types ready at once.
namespace AppodealAds.Unity.Api
{
	public class Appodeal
	{
		public const int REWARDED_VIDEO = 128;

		static int loaded;

		public static void initialize(string appKey, int adTypes)
		{
			loaded = string.IsNullOrEmpty(appKey) ? 0 : adTypes;
		}

		public static bool isLoaded(int adTypes)
		{
			return (loaded & adTypes) != 0;
		}
	}
}
