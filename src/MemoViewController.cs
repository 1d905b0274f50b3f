/*
 * View controller exposed to the Objective-C runtime as MemoViewController, so storyboards can
 * instantiate it; each lifecycle override only calls its base.
 */
using Foundation;
using UIKit;

namespace PrinoRia {
	[Register("MemoViewController")]
	public class MemoViewController : UIViewController {
		public MemoViewController () {
		}

		public override void DidReceiveMemoryWarning() {
			base.DidReceiveMemoryWarning();
		}

		public override void ViewDidLoad() {
			base.ViewDidLoad();
		}

		public override void ViewWillAppear(bool animated) {
			base.ViewWillAppear(animated);
		}

		void ReleaseDesignerOutlets() {
		}
	}
}
