/*
 * Holds the details of a phone or SIM change that awaits approval as plain string properties, and
 * shows its page through the web view that GaiaUIViewController builds. In the base class,
 * ViewDidLoad creates the loading overlay and then calls InitWebPage, which loads WebUrl. Each
 * override here only defers to the base class.
 */
using Foundation;
using UIKit;
using MessageBar;

namespace PrinoRia
{
	public class ApprovalPhoneChangeViewController : GaiaUIViewController
	{
		
		public ApprovalPhoneChangeViewController () 
		{
				
		}

		public override void DidReceiveMemoryWarning ()
		{
			// Releases the view if it doesn't have a superview.
			base.DidReceiveMemoryWarning ();
			
			// Release any cached data, images, etc that aren't in use.
		}

		public string ToDoId { get; set; }

		public string PersonId { get; set; }

		public string EmpId { get; set; }

		public string EmpName { get; set; }

		public string OldSimCard { get; set; }
		
		public string NewSimCard { get; set; }
		
		public string OldMobileId { get; set; }
		
		public string NewMobileId { get; set; }
		
		public string OldPhoneModel { get; set; }
		
		public string NewPhoneModel { get; set; }
		
		public string OldPhoneSysVer { get; set; }
		
		public string NewPhoneSysVer { get; set; }
		
		public string ChangeReason { get; set; }

		public string IsSimVisible { get; set; }
		
		/// <summary>
		/// Overridden only to call base; page setup added here runs from the base ViewDidLoad,
		/// after the overlay exists and before the camera button is added.
		/// </summary>
		public override void InitWebPage ()
		{
			base.InitWebPage();
		}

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
