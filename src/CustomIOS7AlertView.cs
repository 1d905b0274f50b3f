using UIKit;

namespace PrinoRia
{
	/// <summary>
	/// The one alert view the web screens share.
	/// </summary>
	public class CustomIOS7AlertView : UIView
	{
		static CustomIOS7AlertView shared;

		public static CustomIOS7AlertView Shared ()
		{
			return shared ?? (shared = new CustomIOS7AlertView ());
		}
	}
}
