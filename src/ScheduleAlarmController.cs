/*
 * Settings table for the schedule alarm, driven by a switch in its top cell. Flipping the switch
 * stores its state under the SchedualAlarm user default and asks for calendar access when it is
 * turned on. It then pushes the schedule picker followed by the time picker, both without the tab
 * bar. A denied access request resets the stored flag and the switch on the main thread.
 */
using System;
using Foundation;
using UIKit;
using EventKit;

namespace PrinoRia {
	public partial class ScheduleAlarmController : UITableViewController {
		#region Override Method
		//Behavior in Row is selected
		public override void RowSelected(UITableView tableView, Foundation.NSIndexPath indexPath)
		{
			if (tableView.IndexPathForSelectedRow != null)
			{
				tableView.DeselectRow(tableView.IndexPathForSelectedRow, true);
			}
		}
		#endregion
		#region Xib Method
		[Export("SwitchAction:")]
		void SwitchAction(UISwitch sender) {
			// The state is saved before the permission request, so the stored value stays true
			// until a denial callback sets it back.
			NSUserDefaults.StandardUserDefaults.SetBool(sender.On, "SchedualAlarm");
			if (sender.On)
			{
				EKEventStore store = new EKEventStore();
				// RequestAccess returns at once, so the pushes below run without waiting for the
				// user's answer.
				store.RequestAccess(EKEntityType.Event, delegate(bool granted, NSError e) {
					if(!granted) {
						// The access callback may arrive off the main thread, so the alert and the
						// switch changes are sent to it.
						UIApplication.SharedApplication.InvokeOnMainThread(() => {
							new UIAlertView("There is no access into the calendar of the mobile phone, does not support the calendar alarm mode, please enable permissions to Settings. Turn on this mode.\nMay lead to a remind excess repeat, you need to turn off some of this advice.", null, null, "Ok", null).Show();
							NSUserDefaults.StandardUserDefaults.SetBool(false, "SchedualAlarm");
							// Puts the switch back as the top cell's accessory view before turning
							// it off with animation.
							UpTableCell.AccessoryView=sender;
							sender.SetState (false, true);
						});
						// no access granted
						return;
					}
				});
				
				UIStoryboard storyBoard;
		        storyBoard = UIStoryboard.FromName(((AppDelegate)(UIApplication.SharedApplication.Delegate)).StoryboardName, null);
		        ScheduleAlarmScheduleController scheduleController = (ScheduleAlarmScheduleController)storyBoard.InstantiateViewController("ScheduleAlarmScheduleControllerId");
				PrepareForSegue(scheduleController);
		        // The schedule picker is pushed first, so the time picker ends up on top and going
		        // back passes through the schedule picker.
		        NavigationController.PushViewController(scheduleController, true);

		        ScheduleAlarmTimeController timeController = (ScheduleAlarmTimeController)storyBoard.InstantiateViewController("ScheduleAlarmTimeControllerId");
				PrepareForSegue(timeController);
		        NavigationController.PushViewController(timeController, true);
				
				return;
			}
			else
			{
				// Turning the switch off resets it the same way and still pushes both pickers.
				UpTableCell.AccessoryView=sender;
				sender.SetState (false, true);
				
				UIStoryboard storyBoard;
		        storyBoard = UIStoryboard.FromName(((AppDelegate)(UIApplication.SharedApplication.Delegate)).StoryboardName, null);
		        ScheduleAlarmScheduleController scheduleController = (ScheduleAlarmScheduleController)storyBoard.InstantiateViewController("ScheduleAlarmScheduleControllerId");
				PrepareForSegue(scheduleController);
		        NavigationController.PushViewController(scheduleController, true);

		        ScheduleAlarmTimeController timeController = (ScheduleAlarmTimeController)storyBoard.InstantiateViewController("ScheduleAlarmTimeControllerId");
				PrepareForSegue(timeController);
		        NavigationController.PushViewController(timeController, true);
				
				return;
			}
		}
		#endregion
		#region method
		//The top cell, which holds the switch
		UITableViewCell UpTableCell {
			// The cell is looked up on each access, from row 0 of section 0.
			get { return TableView.CellAt(NSIndexPath.FromRowSection(0, 0)); }
		}

		//The pickers are pushed without the tab bar
		void PrepareForSegue(UIViewController controller) {
			controller.HidesBottomBarWhenPushed = true;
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
