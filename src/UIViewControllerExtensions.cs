using UIKit;

namespace PrinoRia
{
	/// <summary>
	/// The activity indicator and the loading mask that all screens share.
	/// </summary>
	public static class UIViewControllerExtensions
	{
		static readonly UIView activityIndicatorView = new UIView (UIScreen.MainScreen.Bounds);

		static readonly UIView loadingMask = new UIView (UIScreen.MainScreen.Bounds) { Hidden = true };

		extension (UIViewController)
		{
			public static UIView XNActivityIndicatorView => activityIndicatorView;

			public static UIView XNLoadingMask => loadingMask;
		}
	}
}
