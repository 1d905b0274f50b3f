/*
 * Form editing screen built on GaiaUIViewController. Callers supply a FormInfo through a set-only
 * property, and InitWebPage is overridden with an empty body, so the base version does not run for
 * this screen.
 */
using Foundation;
using UIKit;
using CoreGraphics;
using ObjCRuntime;

namespace PrinoRia {
	public class EditFormViewController : GaiaUIViewController {
		public EditFormViewController () {
		}

		public FormInfo FormInfo{ set; private get; }

		public override void DidReceiveMemoryWarning() {
			base.DidReceiveMemoryWarning();
		}

		public override void InitWebPage() {
		}
		public override void ViewDidLoad() {
			base.ViewDidLoad();
		}

		public override void ViewWillAppear(bool animated) {
			base.ViewWillAppear(animated);

		}

		public override void ViewWillDisappear(bool animated) {
			base.ViewWillDisappear(animated);
		}
	}
}
