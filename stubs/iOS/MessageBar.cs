// Stand-in for the MessageBar HUD library: the HUD puts its text on the view it is given.
using CoreGraphics;
using UIKit;

namespace MessageBar
{
	public class MBProgressHUD : UIView
	{
		public double showHeight = 100;

		public string Text { get; private set; }

		internal override string ScreenText => "hud: " + Text;

		void Show(UIView view, string title, double height)
		{
			Text = title;
			Frame = new CGRect(0, height, view.Frame.Width, 40);
			view.AddSubview(this);
		}

		public void showErrorWithTitle(UIView view, string title, double height) => Show(view, title, height);
		public void showSuccessWithTitle(UIView view, string title, double height) => Show(view, title, height);
	}
}
