/*
 * Settings table whose row handling depends on the navigation bar's top title. Under Setting, a
 * tap opens the language page through ConstantData.PerformSegue. Under Change Language, a tap on a
 * new row stores the chosen language in several places, reloads the delegate's web view, and signs
 * the user out back to the first tab. A cache switch asks for confirmation and then clears the
 * local cache.
 */
using System;
using Foundation;
using UIKit;
using CoreGraphics;

namespace PrinoRia {
	public class SettingViewController : UITableViewController {
		#region override
		//Behavior in Row is selected
		public override void RowSelected(UITableView tableView, Foundation.NSIndexPath indexPath)
		{
			// Titles are compared as exact English text; any other title only clears the
			// selection.
			switch (this.NavigationController.NavigationBar.TopItem.Title)
			{
				case "Setting":
					// The segue identifier is the bundle's localized text for this key, with
					// Change Language as the fallback value.
					ConstantData.PerformSegue((string)(NSString)NSBundle.MainBundle.LocalizedString("{Yr_Setting_ChangeLanguage}", "Change Language", "", "", "SelectChangeProfile"), this);
					if (tableView.IndexPathForSelectedRow != null)
					{
						tableView.DeselectRow(tableView.IndexPathForSelectedRow, true);
					}
					break;
				case "Change Language":
					// Re-tapping the row already chosen skips the language writes, but the
					// sign-out steps below still run.
					if (indexPath.Row != ConstantData.LAST_SELECTED_INDEXPATH)
					{
						// Rows map to languages as 0 EN, 1 CN, 2 TW and anything else ES. The same
						// mapping is repeated for each value written below, e.g. row 3 gives ES,
						// es-ES and es.
						AppDelegate delegateReference = ((AppDelegate)UIApplication.SharedApplication.Delegate);
						//Change Language, save to system
						UserDefaults.Language = (indexPath.Row == 0) 
							? ConstantData.LANGUAGE_ID_EN 
							: (indexPath.Row == 1) 
								? ConstantData.LANGUAGE_ID_CN 
								: ((indexPath.Row == 2) 
									? ConstantData.LANGUAGE_ID_TW 
									: ConstantData.LANGUAGE_ID_ES);
						// When IosF.CompareToIOS9 returns true, the AppleLanguages preference is
						// replaced by a one-item array and flushed, and curLangResource points at
						// the matching .lproj folder.
						if (IosF.CompareToIOS9()) {
		                    NSArray languages = NSArray.FromObjects(new object[] { new NSString(
								(indexPath.Row == 0) 
									? "en-US" 
									: ((indexPath.Row == 1) 
											? "zh-Hans-CN" 
											: ((indexPath.Row == 2) 
												? "zh-Hant-TW" 
												: "es-ES")) ) });
							NSUserDefaults.StandardUserDefaults.SetValueForKey(languages, new NSString("AppleLanguages"));
							NSUserDefaults.StandardUserDefaults.Synchronize();

							delegateReference.curLangResource = NSBundle.MainBundle.PathForResource(
								(indexPath.Row == 0) 
									? "en" 
									: ((indexPath.Row == 1) 
											? "zh-Hans" 
											: ((indexPath.Row == 2) 
												? "zh-Hant" 
												: "es")), "lproj");
		                    NSBundle.MainBundle.GetLocalizedString("YR_General_OK", "", null, "Yr");
						}
						NSUserDefaults.StandardUserDefaults.SetInt((indexPath.Row == 0) 
							? ConstantData.LANGUAGE_ID_EN 
							: ((indexPath.Row == 1) 
									? ConstantData.LANGUAGE_ID_CN 
									: ((indexPath.Row == 2) 
										? ConstantData.LANGUAGE_ID_TW 
										: ConstantData.LANGUAGE_ID_ES)), "CurLanguage");
						// LangIdForQuery is the lang value that web screens put into their page
						// URLs.
						delegateReference.sysPara.LangIdForQuery = (indexPath.Row == 0) 
								? ConstantData.LANGUAGE_ID_EN 
								: ((indexPath.Row == 1) 
									? ConstantData.LANGUAGE_ID_CN 
									: ((indexPath.Row == 2) 
										? ConstantData.LANGUAGE_ID_TW 
										: ConstantData.LANGUAGE_ID_ES));
						delegateReference.LoadWebView();

						// This is recorded only after a change, so it is the row compared against
						// on the next tap.
						ConstantData.LAST_SELECTED_INDEXPATH = indexPath.Row;
						
						
					}
					if (tableView.IndexPathForSelectedRow != null)
					{
						tableView.DeselectRow(tableView.IndexPathForSelectedRow, true);
					}
					this.TableView.ReloadData();

					//log out work
					if (((AppDelegate)UIApplication.SharedApplication.Delegate).loginNav == null)
					{
						// A login navigation is pushed when the delegate has none yet, before the
						// steps below read loginNav.
						ConstantData.PushViewController("LoginNavViewController");
					}

					ConstantData.PopViewController(this);

					// SignOut runs only when loginNav responds to setDelegate:.
					if (((AppDelegate)UIApplication.SharedApplication.Delegate).loginNav.RespondsToSelector(new ObjCRuntime.Selector("setDelegate:")))
					{
						((AppDelegate)UIApplication.SharedApplication.Delegate).SignOut();
					}
					// After signing out, the login navigation is popped and the tab bar returns to
					// its first tab.
					ConstantData.PopViewController(((AppDelegate)UIApplication.SharedApplication.Delegate).loginNav);
					((AppDelegate)UIApplication.SharedApplication.Delegate).tabBarController.SelectedIndex = 0;
                    //LogOut finish.
					break;
				default:
					if (tableView.IndexPathForSelectedRow != null)
					{
						tableView.DeselectRow(tableView.IndexPathForSelectedRow, true);
					}
					break;
			}
		}
		#endregion
		#region Xib Method

		[Export("SwitchAction:")]
		void SwitchAction(UISwitch sender) {
		}

		[Export("SwitchCacheAction:")]
		void SwitchCacheAction(UISwitch sender) {
			// The alert has a single OK button and Clicked fires for it, so pressing OK clears the
			// cache; the switch's own state is not changed here.
			UIAlertView alert = new UIAlertView("Clear Cache", "The cached pictures will be deleted.", null, "OK");
			alert.Clicked += ConfirmClearCache;
			alert.Show();
		}
		#endregion
		#region method
		protected void ConfirmClearCache(Object sender, UIButtonEventArgs e)
		{
			ConstantData.ClearLocalCache();
		}
		#endregion
		#region Page Event
		public override void ViewWillAppear(bool animated)
		{
			base.ViewWillAppear(animated);
			View.AddSubview(UIViewController.XNLoadingMask);
			
		}
		public override void ViewWillDisappear(bool animated)
		{
            base.ViewWillDisappear(animated);
		}
		#endregion
	}
}
