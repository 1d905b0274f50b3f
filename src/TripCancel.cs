/*
 * Trip cancellation screen around a UIWebView that is created once in ViewDidLoad, attached on
 * each appearance, and stopped and detached on each disappearance. Handlers are subscribed as
 * method groups. On error, the page becomes the localized YR_NetException_NetException text, which
 * defaults to Net Exception.
 */
using System;
using Foundation;
using UIKit;
using CoreGraphics;
using ObjCRuntime;

namespace PrinoRia {
	public class TripCancel : UIViewController {
		private UIWebView webView;
		LoadingOverlay _loadingOverLay;

		public override void DidReceiveMemoryWarning() {
			base.DidReceiveMemoryWarning();
		}
		public override void ViewDidLoad() {
			base.ViewDidLoad();
			//1.new webview,but not init
			webView = new UIWebView();

			// Subscribing once here keeps a single handler per event across repeated appearances.
			webView.LoadFinished += WebView_LoadFinished;	

			webView.Frame = new CGRect(0, 0, View.Frame.Width, View.Frame.Height);
			webView.LoadError += WebView_LoadError;
		}

		public override void ViewWillAppear(bool animated) {
			base.ViewWillAppear(animated);
			View.AddSubview(webView);
	        UIViewController.XNActivityIndicatorView.Hidden = false;
	        CustomIOS7AlertView.Shared().Hidden = false;

			webView.Frame = new CGRect(0, 0, View.Frame.Width, View.Frame.Height);
		}

		public override void ViewWillDisappear(bool animated) {
			base.ViewWillDisappear(animated);

            webView.StopLoading();
            webView.RemoveFromSuperview();
		}

		private void WebView_LoadFinished (object sender, EventArgs e) {
	        if (_loadingOverLay != null){
	            _loadingOverLay.Hide();
				// Clearing the field keeps the overlay from being hidden twice.
				_loadingOverLay = null;
	        }

		}
         
		private void WebView_LoadError (object sender, UIWebErrorArgs e) {
        	// The localized string is loaded as HTML with ConstantData.localPage as its base URL.
        	webView.LoadHtmlString((string)(NSString)NSBundle.MainBundle.LocalizedString("YR_NetException_NetException","Net Exception","","","WebViewError"),new NSUrl(ConstantData.localPage));
	        if (_loadingOverLay != null){
	            _loadingOverLay.Hide();
				_loadingOverLay = null;
	        }
		}
	}
}
