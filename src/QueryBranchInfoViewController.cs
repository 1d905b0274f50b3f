using System;
using Foundation;
using UIKit;
using Newtonsoft.Json.Linq;

namespace PrinoRia
{
	public partial class QueryBranchInfoViewController :UIViewController
	{
		private UIWebView webView;
		
		private LoadingOverlay _loadingOverLay;

		public QueryBranchInfoViewController ()
		{
				
		}

		public override void DidReceiveMemoryWarning ()
		{
			// Releases the view if it doesn't have a superview.
			base.DidReceiveMemoryWarning ();
			
			// Release any cached data, images, etc that aren't in use.
		}

		public override void ViewDidLoad ()
		{
			base.ViewDidLoad();
			
			// 添加一個影藏層（100%顯示不能點擊任何控件，同時顯示指示進度的控件）
			_loadingOverLay = new LoadingOverlay(UIScreen.MainScreen.Bounds);
			this.View.Add(_loadingOverLay);
			
			webView = new UIWebView(UIHelper.PageRectangle());

			// if you want to set whether it will autoresize to fit its containing view
			webView.ScalesPageToFit = true;
			
			webView.LoadFinished += delegate(object sender, EventArgs e) {
				
				// The grid data is set only after the page has loaded, so its scripts exist.
				SetProvinceGridData();
				
				// 去掉影藏層 
				_loadingOverLay.Hide();
				
			};
			webView.LoadError += delegate(object sender, UIWebErrorArgs e) {
				// 去掉影藏层
				_loadingOverLay.Hide();
				
				UIAlertView alert;
				// Unlike the maintenance screen, an interrupted load still alerts, with the
				// general message; other errors get the network message.
				if (e.Error.LocalizedDescription.Equals("Frame load interrupted"))
				alert = new UIAlertView("提示","網頁已出錯！请重试！",null, null, "确定");
				else
				alert = new UIAlertView("提示","由於網絡等原因，在線打賣出錯！請重試！",null, null, "确定");
				
				alert.Show();
				return;
			};
			
			this.View.Add(webView);

			string projectContent = NSBundle.MainBundle.PathForResource("BranchInfoInquiry","html");

			webView.LoadRequest (new NSUrlRequest (new NSUrl (projectContent, false)));
			webView.ScrollView.Bounces = false;
		}

		public override void ViewWillAppear (bool animated)
		{
			base.ViewWillAppear (animated);
		}

		public override void ViewWillDisappear (bool animated)
		{
			base.ViewWillDisappear (animated);
		}

		/// <summary>
		/// Hands the page's grid what it queries the branches with: the server, the session and the language.
		/// </summary>
		private void SetProvinceGridData()
		{
			var delegateReference = (AppDelegate)UIApplication.SharedApplication.Delegate;
			JObject gridData = new JObject();
			gridData["reqHost"] = ConstantData.reqHost;
			gridData["reqPort"] = ConstantData.reqPort;
			gridData["sessionId"] = delegateReference.gsSysUserToken;
			gridData["lang"] = delegateReference.sysPara.LangIdForQuery;
			webView.EvaluateJavascript("setProvinceGridData(" + gridData.ToString(Newtonsoft.Json.Formatting.None) + ")");
		}
	}
}
