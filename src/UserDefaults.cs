using Foundation;

namespace PrinoRia
{
	/// <summary>
	/// The user's saved settings.
	/// </summary>
	public static class UserDefaults
	{
		/// <summary>
		/// The chosen language id (ConstantData.LANGUAGE_ID_*), saved as CurLanguage.
		/// </summary>
		public static int Language {
			get { return NSUserDefaults.StandardUserDefaults.IntForKey ("CurLanguage"); }
			set { NSUserDefaults.StandardUserDefaults.SetInt (value, "CurLanguage"); }
		}
	}
}
