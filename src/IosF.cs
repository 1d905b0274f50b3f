using UIKit;

namespace PrinoRia
{
	public static class IosF
	{
		/// <summary>
		/// Whether the device runs iOS 9 or later.
		/// </summary>
		public static bool CompareToIOS9 ()
		{
			return UIDevice.CurrentDevice.CheckSystemVersion (9, 0);
		}
	}
}
