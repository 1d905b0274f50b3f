using Foundation;
using UIKit;

namespace PrinoRia
{
	/// <summary>
	/// The app's delegate: holds the signed-in session and the system parameters, and builds the
	/// window from the storyboard's tab bar.
	/// </summary>
	[Register ("AppDelegate")]
	public partial class AppDelegate : UIApplicationDelegate
	{
		public override UIWindow Window { get; set; }

		public string StoryboardName = "MainStoryboard";

		/// <summary>
		/// The session of the signed-in user; set by the login screen, cleared by SignOut.
		/// </summary>
		public string gsSysUserToken;

		public SysParameter sysPara = new SysParameter ();

		public string curLangResource;

		public UINavigationController loginNav;

		public UITabBarController tabBarController;

		public override bool FinishedLaunching (UIApplication application, NSDictionary launchOptions)
		{
			sysPara.LangIdForQuery = UserDefaults.Language;

			Window = new UIWindow (UIScreen.MainScreen.Bounds);
			tabBarController = (UITabBarController)UIStoryboard.FromName (StoryboardName, null).InstantiateInitialViewController ();
			Window.RootViewController = tabBarController;
			Window.MakeKeyAndVisible ();

			return true;
		}

		/// <summary>
		/// Gives the tab bar new pages from the storyboard, so that they load again (in the current language).
		/// </summary>
		public void LoadWebView ()
		{
			var storyboardTabs = (UITabBarController)UIStoryboard.FromName (StoryboardName, null).InstantiateInitialViewController ();
			tabBarController.ViewControllers = storyboardTabs.ViewControllers;
		}

		public void SignOut ()
		{
			gsSysUserToken = null;
		}
	}
}
