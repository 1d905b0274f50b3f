/*
 * Shows the server's exception form page for a given form type in a UIWebView. CrntFormType must
 * be set before the view loads, because the URL is built and requested once in ViewDidLoad. Here
 * the web view is added once and never removed, and disappearing does not stop its loading.
 */
using System;
using Foundation;
using UIKit;
using CoreGraphics;

namespace PrinoRia {
	public class ExceptionViewController : UIViewController {
		private UIWebView webView;
		LoadingOverlay _loadingOverLay;

		public ExceptionViewController () {
		}

		/// <summary>
		/// A null value is written as empty text by string.Format, which gives crntFormType= with
		/// no value.
		/// </summary>
		public string CrntFormType{ set; private get; }

		public override void DidReceiveMemoryWarning() {
			base.DidReceiveMemoryWarning();
		}

		public override void ViewDidLoad() {
			base.ViewDidLoad();
			//1.new webview,but not init
			webView = new UIWebView();

            AppDelegate delegateReference = ((AppDelegate)UIApplication.SharedApplication.Delegate);
			string serverFormat = "http://{0}:{1}/WFTest/WKITest/Exception/WKI030201.aspx?sessionId={2}&lang={3}&crntFormType={4}&version={5}";
			string url = string.Format(serverFormat, ConstantData.reqHost, ConstantData.reqPort, delegateReference.gsSysUserToken,delegateReference.sysPara.LangIdForQuery,CrntFormType,ConstantData.sysVersion);

			var request = new NSUrlRequest(new NSUrl(url));
			//2.load the page
        	webView.LoadRequest(request);          

			webView.LoadFinished += (object sender, EventArgs e) => {
		        if (_loadingOverLay != null){
		            // The overlay is hidden, but the field keeps its reference, so every later
		            // load event calls Hide again.
		            _loadingOverLay.Hide();
		        }
			};

			webView.Frame = new CGRect(0, 0, View.Frame.Width, View.Frame.Height);
			//3.add the webview to parend View
			View.AddSubview(webView);

			webView.LoadError += (object sender, UIWebErrorArgs e) => {
	            webView.LoadHtmlString("<div style='width:200px;margin:100px auto;text-align:center;font-family:黑体;font-size:30px;color:#888888'>Net Exception</div>",new NSUrl(ConstantData.localPage));
		        if (_loadingOverLay != null){
		            _loadingOverLay.Hide();
		        }
			};
		}

		public override void ViewWillAppear(bool animated) {
			base.ViewWillAppear(animated);
	        UIViewController.XNActivityIndicatorView.Hidden = false;
	        CustomIOS7AlertView.Shared().Hidden = false;
			// Only the frame is refreshed here; the subview itself was added in ViewDidLoad.
			webView.Frame = new CGRect(0, 0, View.Frame.Width, View.Frame.Height);
		}

		public override void ViewWillDisappear(bool animated) {
			base.ViewWillDisappear(animated);
		}
	}
}
