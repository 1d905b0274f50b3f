/*
 * Drives the settings tab by tapping table rows, switches and alert buttons, then checks the saved
 * user defaults, the tab bar and the Personal folder. A language is chosen on the Change Language
 * screen reached from row 0 of the settings table, and every choice ends with the session token
 * cleared.
 */
using System.IO;
using System.Linq;
using EventKit;
using Foundation;
using UIKit;
using Xunit;

namespace PrinoRia.Tests
{
	public class SettingTests : AppTest
	{
		static UINavigationController SettingTab(AppDelegate app)
		{
			app.tabBarController.SelectedIndex = 1;
			return (UINavigationController)app.tabBarController.ViewControllers[1];
		}

		static void ChooseLanguage(AppDelegate app, int row)
		{
			var setting = SettingTab(app);
			((UITableViewController)setting.TopViewController).TableView.Tap(0);
			RunUntil(() => setting.TopViewController.Title == "Change Language");
			((UITableViewController)setting.TopViewController).TableView.Tap(row);
			RunUntil(() => app.gsSysUserToken == null);
		}

		[Fact]
		public void ChoosingALanguageSavesItReloadsThePagesInItAndSignsOut()
		{
			var app = Launch();
			var bulletinTab = app.tabBarController.ViewControllers[0];
			// Row 2 picks the TW language: the language id, the query language and AppleLanguages
			// all change, the login screen is presented over the tabs, and the first tab is
			// rebuilt and selected.
			ChooseLanguage(app, 2);

			Assert.Equal(ConstantData.LANGUAGE_ID_TW, UserDefaults.Language);
			Assert.Equal(ConstantData.LANGUAGE_ID_TW, app.sysPara.LangIdForQuery);
			Assert.Equal("zh-Hant-TW", (string)Defaults("AppleLanguages")[0]);
			Assert.Same(app.loginNav, app.tabBarController.PresentedViewController);
			Assert.Equal(0, app.tabBarController.SelectedIndex);
			Assert.NotSame(bulletinTab, app.tabBarController.ViewControllers[0]);

			// Dismissing the login screen shows the rebuilt first tab, whose page URL now carries
			// lang=2, the id that row 2 gave.
			app.tabBarController.DismissViewController(false, null);
			var webView = WebViewOf(((UINavigationController)app.tabBarController.ViewControllers[0]).TopViewController);
			RunUntil(() => webView.Html != null);
			Assert.Contains("&lang=2&", webView.Request.Url.AbsoluteString);
		}

		[Fact]
		public void ChoosingTheSameLanguageChangesNothingButSignsOut()
		{
			var app = Launch();
			var tabs = app.tabBarController.ViewControllers;
			// Row 0 is the language AppTest already set, so the language and the tab controllers
			// stay the same, yet the login screen still comes up.
			ChooseLanguage(app, 0);

			Assert.Equal(ConstantData.LANGUAGE_ID_EN, UserDefaults.Language);
			Assert.Equal(tabs, app.tabBarController.ViewControllers);
			Assert.Same(app.loginNav, app.tabBarController.PresentedViewController);
		}

		[Fact]
		public void TheLanguageListChecksTheCurrentLanguageOnly()
		{
			var app = Launch();
			// Set before the list is pushed; of its four rows only row 2, the TW row, may carry
			// the checkmark.
			UserDefaults.Language = ConstantData.LAST_SELECTED_INDEXPATH = ConstantData.LANGUAGE_ID_TW;
			var languages = (UITableViewController)UIStoryboard.FromName(app.StoryboardName, null).InstantiateViewController("ChangeLanguageControllerId");
			((UINavigationController)app.tabBarController.ViewControllers[0]).PushViewController(languages, true);

			Assert.Equal(new[] { UITableViewCellAccessory.None, UITableViewCellAccessory.None, UITableViewCellAccessory.Checkmark, UITableViewCellAccessory.None },
				Enumerable.Range(0, 4).Select(row => languages.TableView.CellAt(NSIndexPath.FromRowSection(row, 0)).Accessory));
		}

		[Fact]
		public void TheCacheSwitchDeletesTheCachedPicturesOnceConfirmed()
		{
			var app = Launch();
			// The switch in row 1 of the settings table only asks first: both files survive until
			// OK is tapped on the alert in the app window.
			var files = new[] { "local.jpg", "upload.jpg" }.Select(name => Path.Combine(Personal, name)).ToArray();
			foreach (var file in files)
				File.WriteAllText(file, "jpeg");
			var setting = (UITableViewController)SettingTab(app).TopViewController;
			setting.TableView.CellAt(NSIndexPath.FromRowSection(1, 0)).Subviews.OfType<UISwitch>().Single().Toggle();
			RunUntil(() => app.Window.Subviews.OfType<UIAlertView>().Any());
			Assert.All(files, file => Assert.True(File.Exists(file)));

			app.Window.Subviews.OfType<UIAlertView>().Single().Tap("OK");
			RunUntil(() => !files.Any(File.Exists));
		}

		[Fact]
		public void TheAlarmSwitchPushesThePickersAndIsTurnedOffAndSavedOffWhenTheCalendarIsRefused()
		{
			var app = Launch();
			var setting = SettingTab(app);
			var alarm = (ScheduleAlarmController)UIStoryboard.FromName(app.StoryboardName, null).InstantiateViewController("ScheduleAlarmControllerId");
			setting.PushViewController(alarm, true);
			var cell = alarm.TableView.CellAt(NSIndexPath.FromRowSection(0, 0));
			var alarmSwitch = cell.Subviews.OfType<UISwitch>().Single();
			// Turning the alarm on pushes the time picker and saves SchedualAlarm as true before
			// the calendar has answered.
			alarmSwitch.Toggle();
			RunUntil(() => setting.TopViewController is ScheduleAlarmTimeController);
			Assert.True((bool)Defaults("SchedualAlarm"));

			// A refused calendar turns the switch back off, puts it back as the cell's accessory
			// view, saves false and raises an alert about missing access.
			EKEventStore.Answer(false);
			RunUntil(() => cell.AccessoryView != null);
			Assert.Same(alarmSwitch, cell.AccessoryView);
			Assert.False(alarmSwitch.On);
			Assert.False((bool)Defaults("SchedualAlarm"));
			Assert.StartsWith("There is no access into the calendar", app.Window.Subviews.OfType<UIAlertView>().Single().Title);

			// Popping the time picker reveals the schedule picker beneath it; both hide the tab
			// bar, and two taps on row 1 check and then uncheck it.
			var time = (UITableViewController)setting.PopViewControllerAnimated(false);
			var schedule = (UITableViewController)setting.TopViewController;
			foreach (var picker in new[] { time, schedule }) {
				Assert.True(picker.HidesBottomBarWhenPushed);
				var row = picker.TableView.CellAt(NSIndexPath.FromRowSection(1, 0));
				picker.TableView.Tap(1);
				RunUntil(() => row.Accessory == UITableViewCellAccessory.Checkmark);
				picker.TableView.Tap(1);
				RunUntil(() => row.Accessory == UITableViewCellAccessory.None);
			}

			// A second flick turns the alarm on again and pushes the pickers; after both are
			// popped, a third flick turns it off and saves false.
			setting.PopViewControllerAnimated(false);
			alarmSwitch.Toggle();
			RunUntil(() => setting.TopViewController is ScheduleAlarmTimeController);
			Assert.True((bool)Defaults("SchedualAlarm"));
			setting.PopViewControllerAnimated(false);
			setting.PopViewControllerAnimated(false);
			alarmSwitch.Toggle();
			RunUntil(() => !(bool)Defaults("SchedualAlarm"));
			Assert.False(alarmSwitch.On);
		}
	}
}
