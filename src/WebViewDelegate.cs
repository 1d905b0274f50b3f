using UIKit;

namespace PrinoRia
{
	/// <summary>
	/// Delegate of a form screen's web view, made for the form's URL and its screen.
	/// </summary>
	public class WebViewDelegate : UIWebViewDelegate
	{
		readonly UIWebView webView;
		readonly string webUrl;
		readonly GaiaUIViewController controller;

		public WebViewDelegate (UIWebView webView, string webUrl, GaiaUIViewController controller)
		{
			this.webView = webView;
			this.webUrl = webUrl;
			this.controller = controller;
		}
	}
}
