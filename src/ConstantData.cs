using System;
using System.IO;
using Foundation;
using UIKit;

namespace PrinoRia
{
	/// <summary>
	/// App-wide settings and the navigation helpers that the screens share.
	/// </summary>
	public static class ConstantData
	{
		/// <summary>
		/// The company server; by default this machine, at the port the server replacement listens on.
		/// </summary>
		public static string reqHost = "127.0.0.1";

		public static int reqPort = 5080;

		public const string sysVersion = "1.0";

		/// <summary>
		/// Base URL of the pages the app writes itself (the bundle).
		/// </summary>
		public static readonly string localPage = new Uri (NSBundle.MainBundle.BundlePath).AbsoluteUri;

		/// <summary>
		/// Height of the status bar that the taller screens leave free.
		/// </summary>
		public const int ADJUST_PIXEL = 20;

		// Language ids, in the order of the language rows.
		public const int LANGUAGE_ID_EN = 0;
		public const int LANGUAGE_ID_CN = 1;
		public const int LANGUAGE_ID_TW = 2;
		public const int LANGUAGE_ID_ES = 3;

		/// <summary>
		/// The language row chosen last; it starts at the saved language.
		/// </summary>
		public static int LAST_SELECTED_INDEXPATH = UserDefaults.Language;

		/// <summary>
		/// Pushes the storyboard scene of that identifier on the source's navigation controller.
		/// </summary>
		public static void PerformSegue (string identifier, UIViewController source)
		{
			source.NavigationController.PushViewController (Storyboard ().InstantiateViewController (identifier), true);
		}

		/// <summary>
		/// Shows the storyboard's navigation scene of that identifier over the tab bar; it becomes the login navigation.
		/// </summary>
		public static void PushViewController (string identifier)
		{
			AppDelegate delegateReference = (AppDelegate)UIApplication.SharedApplication.Delegate;
			delegateReference.loginNav = (UINavigationController)Storyboard ().InstantiateViewController (identifier);
			delegateReference.tabBarController.PresentViewController (delegateReference.loginNav, true, null);
		}

		/// <summary>
		/// Pops the top screen of the controller's navigation (the controller's own, for a navigation controller).
		/// </summary>
		public static void PopViewController (UIViewController controller)
		{
			(controller as UINavigationController ?? controller.NavigationController).PopViewControllerAnimated (true);
		}

		/// <summary>
		/// Deletes the pictures the app caches in its Personal folder.
		/// </summary>
		public static void ClearLocalCache ()
		{
			var documentsDirectory = Environment.GetFolderPath (Environment.SpecialFolder.Personal);
			File.Delete (Path.Combine (documentsDirectory, "local.jpg"));
			File.Delete (Path.Combine (documentsDirectory, "upload.jpg"));
		}

		static UIStoryboard Storyboard ()
		{
			return UIStoryboard.FromName (((AppDelegate)UIApplication.SharedApplication.Delegate).StoryboardName, null);
		}
	}
}
