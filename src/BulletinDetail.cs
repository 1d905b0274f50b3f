/*
 * Hosts a UIWebView that is created and wired to its load handlers once in ViewDidLoad, attached
 * to the view on each appearance, and stopped and detached on each disappearance. Both load
 * handlers hide and release the loading overlay, and a failed load replaces the page with a fixed
 * error message.
 */
using System;
using Foundation;
using UIKit;
using CoreGraphics;

namespace PrinoRia {
    public class BulletinDetail : UIViewController {
    	//1. Define private param
        LoadingOverlay _loadingOverLay;
        UIWebView webView;

        public override void DidReceiveMemoryWarning() {
            base.DidReceiveMemoryWarning();
        }

        public override void ViewDidLoad() {
            base.ViewDidLoad();
            //1.new webview,but not init
            webView = new UIWebView();

            // Handlers are attached here, once per controller instance, so repeated appearances do
            // not stack duplicate subscriptions.
            webView.LoadFinished += (object sender, EventArgs e) => WebView_LoadFinished(sender, e);

            webView.Frame = new CGRect(0, 0, View.Frame.Width, View.Frame.Height);
            webView.LoadError += (object sender, UIWebErrorArgs e) => WebView_LoadError(sender, e);
        }

        public override void ViewWillAppear(bool animated) {
            base.ViewWillAppear(animated);
            View.AddSubview(webView);

            // The shared indicator and alert views are made visible again on every appearance.
            UIViewController.XNActivityIndicatorView.Hidden = false;
            CustomIOS7AlertView.Shared().Hidden = false;

            // The frame is set again here because the view's size at this point can differ from
            // the one seen in ViewDidLoad.
            webView.Frame = new CGRect(0, 0, View.Frame.Width, View.Frame.Height);
        }

        public override void ViewWillDisappear(bool animated) {
            base.ViewWillDisappear(animated);
            webView.StopLoading();
            webView.RemoveFromSuperview();
        }

        void WebView_LoadFinished(object sender, EventArgs e) {
            if (_loadingOverLay != null)
            {
                _loadingOverLay.Hide();
                // Clearing the field means a later LoadFinished or LoadError will not call Hide a
                // second time.
                _loadingOverLay = null;
            }
        }

        void WebView_LoadError(object sender, UIWebErrorArgs e) {
            // Replaces the failed content with a centered grey message, using
            // ConstantData.localPage as the base URL.
            webView.LoadHtmlString("<div style='width:200px;margin:100px auto;text-align:center;font-family:黑体;font-size:30px;color:#888888'>Net Exception</div>", new NSUrl(ConstantData.localPage));
            if (_loadingOverLay != null)
            {
                _loadingOverLay.Hide();
                _loadingOverLay = null;
            }
        }
    }
}
