using Foundation;
using UIKit;
using MessageBar;

namespace PrinoRia
{
	/// <summary>
	/// Application form screen; the web page and the attachment handling all come from
	/// GaiaUIViewController.
	/// </summary>
	public class ApplyFormViewController : GaiaUIViewController
	{
		public ApplyFormViewController ()
		{
				
		}

		public override void DidReceiveMemoryWarning ()
		{
			// Releases the view if it doesn't have a superview.
			base.DidReceiveMemoryWarning ();
			
			// Release any cached data, images, etc that aren't in use.
		}

		/// <summary>
		/// Must call the base so the attachment action sheet gets built.
		/// </summary>
		public override void ViewDidLoad ()
		{
			base.ViewDidLoad();
		}

		public override void ViewWillAppear (bool animated)
		{
			base.ViewWillAppear (animated);
		}

		public override void ViewWillDisappear (bool animated)
		{
			base.ViewWillDisappear (animated);
		}
	}
}
