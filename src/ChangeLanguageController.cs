/*
 * Language picker table that checks the row matching the stored language each time it appears;
 * tapping a row here only clears the selection highlight.
 */
using UIKit;
using Foundation;

namespace PrinoRia
{
    public partial class ChangeLanguageController : UITableViewController
    {
        #region override
        //Behavior in Row is selected
        public override void RowSelected(UITableView tableView, Foundation.NSIndexPath indexPath)
        {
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

            // The shared loading mask is added on every appearance.
            View.AddSubview(UIViewController.XNLoadingMask);

            SetStatusButtonForNumber(UserDefaults.Language);
        }
        public override void ViewWillDisappear(bool animated)
        {
            base.ViewWillDisappear(animated);
        }
        #endregion
        #region method
        //Checkmark on the row of that language only
        void SetStatusButtonForNumber(int number)
        {
            // Each row in section 0 gets a checkmark when its index equals number and none
            // otherwise, so UserDefaults.Language 1 checks row 1 and clears the others.
            for (int row = 0; row < TableView.NumberOfRowsInSection(0); row++)
            {
                TableView.CellAt(NSIndexPath.FromRowSection(row, 0)).Accessory = (row == number)
                    ? UITableViewCellAccessory.Checkmark
                    : UITableViewCellAccessory.None;
            }
        }
        #endregion
    }
}
