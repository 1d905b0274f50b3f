using System;
using Foundation;
using UIKit;

namespace PrinoRia
{
	/// <summary>
	/// Shows a form's history in a web view whose delegate is a PrintFormController built for
	/// CrntFormType.
	/// </summary>
	public class QueryFormHistoryViewController :UIViewController
	{
		private LoadingOverlay _loadingOverLay;
		
		private UIWebView webView;

		public QueryFormHistoryViewController ()
		{
				
		}
		
		/// <summary>
		/// Sets the type of the curr form.
		/// </summary>
		/// <value>
		/// The type of the curr form.
		/// </value>
		public string CrntFormType { get; set; }

		public override void DidReceiveMemoryWarning ()
		{
			// Releases the view if it doesn't have a superview.
			base.DidReceiveMemoryWarning ();
			
			// Release any cached data, images, etc that aren't in use.
		}

		public override void ViewDidLoad ()
		{
			base.ViewDidLoad();
			
			// Get a shortcut to app delegate
			var delegateReference = (AppDelegate)UIApplication.SharedApplication.Delegate;
			
			webView = new UIWebView (UIHelper.PageRectangle()); 

			// if you want to set whether it will autoresize to fit its containing view
			webView.ScalesPageToFit = true;

		    // CrntFormType must be set before the view loads, because it is read only here.
			webView.Delegate = new PrintFormController(CrntFormType, delegateReference.sysPara);
			
			webView.LoadFinished += delegate(object sender, EventArgs e) {
				// 去掉影藏层 
				_loadingOverLay.Hide();
			};
			
			// 添加一個影藏層（100%顯示不能點擊任何控件，同時顯示指示進度的控件）
			_loadingOverLay = new LoadingOverlay(UIScreen.MainScreen.Bounds);
			this.View.Add(_loadingOverLay);
			
			webView.LoadError += delegate(object sender, UIWebErrorArgs e) {
				// 去掉影藏层
				_loadingOverLay.Hide();
				UIAlertView alert = new UIAlertView("提示","網頁已出錯！请重试！",null, null, "确定");
				alert.Show();
			};
			
			this.View.Add(webView);

			this.View.BackgroundColor = UIColor.FromRGB(0xFF, 0xFF, 0xFF);
		}

		public override void ViewWillAppear (bool animated)
		{
			base.ViewWillAppear (animated);
		}

		public override void ViewWillDisappear (bool animated)
		{
			base.ViewWillDisappear (animated);
		}
	}
}
