/*
 * A GaiaUIViewController subclass whose only own behavior is resizing the inherited WebView each
 * time the view is about to appear; every other override just calls its base.
 */
using Foundation;
using UIKit;
using CoreGraphics;

namespace PrinoRia {
    public class ApprovalTrip : GaiaUIViewController {
        public ApprovalTrip() {
        }

        public override void DidReceiveMemoryWarning() {
            base.DidReceiveMemoryWarning();
        }

        public override void ViewDidLoad() {
            base.ViewDidLoad();
        }

        public override void ViewWillAppear(bool animated) {
            base.ViewWillAppear(animated);
            // Width matches the view; height is the view height minus 50, minus
            // ConstantData.ADJUST_PIXEL, minus 10 more.
            WebView.Frame = new CGRect(0, 0, View.Frame.Width, View.Frame.Height - 50 - ConstantData.ADJUST_PIXEL - 10);

        }

        public override void ViewWillDisappear(bool animated) {
            base.ViewWillDisappear(animated);
        }
    }
}
