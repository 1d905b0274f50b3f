using System;
using Foundation;
using UIKit;
using CoreLocation;
using MapKit;
using Newtonsoft.Json;

namespace PrinoRia
{
	public partial class MaintainBranchInfoViewController :UIViewController
	{		
		private UIWebView webView;
		
		private LoadingOverlay _loadingOverLay;
		
		private CLLocationManager locationManager;
		
		private CLLocation clLocation;

		public MaintainBranchInfoViewController ()
		{
				
		}

		/// <summary>
		/// Sets the branch info.
		/// </summary>
		/// <value>
		/// The branch info.
		/// </value>
		public BranchInfo BranchInfo { get; set; }

		public override void DidReceiveMemoryWarning ()
		{
			// Releases the view if it doesn't have a superview.
			base.DidReceiveMemoryWarning ();
			
			// Release any cached data, images, etc that aren't in use.
		}

		/// <summary>
		/// Builds the page and the button that takes a new position.
		/// </summary>
		public override void ViewDidLoad ()
		{
			base.ViewDidLoad();
			_loadingOverLay = new LoadingOverlay(UIScreen.MainScreen.Bounds);
			OnInitWebView(this, EventArgs.Empty);
			NavigationItem.RightBarButtonItem = new UIBarButtonItem(UIBarButtonSystemItem.Refresh, OnRePositioning);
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
		/// Res the positioning.
		/// </summary>
		private void RePositioning()
		{
			// 添加一個影藏層（100%顯示不能點擊任何控件，同時顯示指示進度的控件）
			this.View.Add(_loadingOverLay);
			if (locationManager != null)
			{
				locationManager.StopUpdatingLocation();
			}
			locationManager = new CLLocationManager();
			// Asks for when-in-use permission before updates start; without it, no locations
			// arrive on newer iOS.
			locationManager.RequestWhenInUseAuthorization();	
			locationManager.LocationsUpdated+= OnLocationsUpdated;
      		// Subscribes to both the newer and the older location events, so either one can end
      		// the update.
      		locationManager.UpdatedLocation+= OnUpdatedLocation;
			locationManager.StartUpdatingLocation();	
		}

		private void OnInitWebView(object sender, EventArgs e)
		{
			
			webView = new UIWebView(UIHelper.PageRectangle());
			webView.LoadFinished += delegate(object sender_x , EventArgs e_x) {
			
				// 去掉影藏层 
				_loadingOverLay.Hide();
				
				SetProvinceGridData();
			};
			webView.LoadError += delegate(object sender_x , UIWebErrorArgs e_x) {
			
				// 去掉影藏层
				_loadingOverLay.Hide();
			
				// An interrupted frame load is not treated as an error and gives no alert.
				if (!(e_x.Error.LocalizedDescription.Equals("Frame load interrupted")))
				{
					UIAlertView alert = new UIAlertView("提示","網頁已出錯！请重试！",null, null, "确定");
					alert.Show();
				}
			};

			// The web view replaces the whole view, not added as a subview, so the overlay added
			// earlier is dropped.
			this.View = webView;
			// if you want to set whether it will autoresize to fit its containing view
			webView.ScalesPageToFit = true;

			string projectContent = NSBundle.MainBundle.PathForResource("BranchInfoMaintenance","html");

			webView.LoadRequest (new NSUrlRequest (new NSUrl (projectContent, false)));
			webView.ScrollView.Bounces = false;
		}
		
		/// <summary>
		/// Res the positioning.
		/// </summary>
		private void OnRePositioning(object sender, EventArgs e)
		{
			RePositioning();
		}
		
		/// <summary>
		/// Raises the web error event.
		/// </summary>
		/// <param name='sender'>
		/// Sender.
		/// </param>
		/// <param name='e'>
		/// E.
		/// </param>
		private void OnWebLoadError(object sender, UIWebErrorArgs e)
		{
			_loadingOverLay.Hide();
			
			if (!(e.Error.LocalizedDescription.Equals("Frame load interrupted")))
			{
				UIAlertView alert = new UIAlertView("提示","網頁已出錯！请重试！",null, null, "确定");
				alert.Show();
			}
		}

		private void OnLocationsUpdated(object sender, CLLocationsUpdatedEventArgs e)
		{
			clLocation = e.Locations[e.Locations.Length - 1];
			// 存储用户的位置经纬度
			SetModel(clLocation.Coordinate.Longitude,clLocation.Coordinate.Latitude);

			// Stops after the first batch, so a single fix is taken on each repositioning.
			if (locationManager != null)
			{
            	locationManager.StopUpdatingLocation();
			}

			// 去掉影藏层 
			_loadingOverLay.Hide();
		}
		
		private void OnUpdatedLocation(object sender, CLLocationUpdatedEventArgs e)
		{
			clLocation = e.NewLocation;
			
			// The stored position and the UI change run on the main thread, since this event is
			// not sure to arrive there.
			InvokeOnMainThread( () => { 
				
				// 存储用户的位置经纬度
				SetModel(clLocation.Coordinate.Longitude,clLocation.Coordinate.Latitude);     
				
				locationManager.StopUpdatingLocation();
				
				// 去掉影藏层 
				_loadingOverLay.Hide();
				
			});
			
		}

		/// <summary>
		/// Hands the page's grid the branch being maintained.
		/// </summary>
		private void SetProvinceGridData()
		{
			webView.EvaluateJavascript("setProvinceGridData(" + JsonConvert.SerializeObject(BranchInfo) + ")");
		}

		/// <summary>
		/// Stores the position in the branch and shows it on the page.
		/// </summary>
		private void SetModel(double longitude, double latitude)
		{
			BranchInfo.Longitude = longitude.ToString(System.Globalization.CultureInfo.InvariantCulture);
			BranchInfo.Latitude = latitude.ToString(System.Globalization.CultureInfo.InvariantCulture);
			webView.EvaluateJavascript("setModel(" + BranchInfo.Longitude + "," + BranchInfo.Latitude + ")");
		}

	}
}
