using CoreGraphics;
using UIKit;

namespace PrinoRia
{
	/// <summary>
	/// Covers a screen while its page loads, so that nothing on it can be tapped.
	/// </summary>
	public class LoadingOverlay : UIView
	{
		public LoadingOverlay (CGRect frame) : base (frame)
		{
			BackgroundColor = UIColor.FromRGB (0x00, 0x00, 0x00);
			Alpha = 0.75f;
		}

		/// <summary>
		/// Takes the overlay off the screen.
		/// </summary>
		public void Hide ()
		{
			RemoveFromSuperview ();
		}
	}
}
