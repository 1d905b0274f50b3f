/*
 * Time picker table where tapping a row toggles only its own checkmark, leaving the other rows as
 * they are, so several times can be checked at once.
 */
using UIKit;

namespace PrinoRia {
	public class ScheduleAlarmTimeController : UITableViewController {
        #region override
        //Behavior in Row is selected
		public override void RowSelected(UITableView tableView, Foundation.NSIndexPath indexPath)
		{
			
			// Only the tapped cell's accessory is read and changed.
			UITableViewCell cell = tableView.CellAt(indexPath);
			if (cell.Accessory ==  UITableViewCellAccessory.Checkmark)
			{
				cell.Accessory = UITableViewCellAccessory.None;
			}
			else
			{
				cell.Accessory = UITableViewCellAccessory.Checkmark;
			}
			if (tableView.IndexPathForSelectedRow != null)
			{
				tableView.DeselectRow(tableView.IndexPathForSelectedRow, true);
			}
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
