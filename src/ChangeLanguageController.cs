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

            View.AddSubview(UIViewController.XNLoadingMask);

            SetStatusButtonForNumber(UserDefaults.Language);
        }
        public override void ViewWillDisappear(bool animated)
        {
            base.ViewWillDisappear(animated);
        }
        #endregion
    }
}
