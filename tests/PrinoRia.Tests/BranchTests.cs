/*
 * Pushes branch screens and the form history onto the first tab of a freshly launched app, then
 * checks what each loads into its web view and which scripts it hands the page.
 */
using System.Linq;
using CoreLocation;
using UIKit;
using Xunit;

namespace PrinoRia.Tests
{
	public class BranchTests : AppTest
	{
		static void Show(UIViewController screen) => ((UINavigationController)Launch().tabBarController.ViewControllers[0]).PushViewController(screen, true);

		[Fact]
		public void QueryBranchInfoHandsTheBundledPageTheServerTheSessionAndTheLanguage()
		{
			var query = new QueryBranchInfoViewController();
			Show(query);
			var webView = WebViewOf(query);
			// Once loaded, the bundled page gets one setProvinceGridData call carrying host, port,
			// session S1 and lang 0 under the language AppTest sets, and no overlay stays.
			RunUntil(() => webView.Scripts.Count > 0);

			Assert.EndsWith("/BranchInfoInquiry.html", webView.Request.Url.AbsoluteString);
			Assert.Contains("function setProvinceGridData(", webView.Html);
			Assert.Equal("setProvinceGridData({\"reqHost\":\"127.0.0.1\",\"reqPort\":5181,\"sessionId\":\"S1\",\"lang\":0})", webView.Scripts.Single());
			Assert.Empty(query.View.Subviews.OfType<LoadingOverlay>());
		}

		[Fact]
		public void MaintainBranchInfoTakesAFixOnTheButtonAndShowsItOnThePage()
		{
			var maintain = new MaintainBranchInfoViewController { BranchInfo = new BranchInfo { BranchId = "B1" } };
			Show(maintain);
			// This controller's view is the web view itself.
			var webView = (UIWebView)maintain.View;
			RunUntil(() => webView.Scripts.Count == 1);
			Assert.EndsWith("/BranchInfoMaintenance.html", webView.Request.Url.AbsoluteString);
			Assert.StartsWith("setProvinceGridData({\"BranchId\":\"B1\",", webView.Scripts[0]);

			// The tap puts up an overlay until a fix arrives. Fix(22.54, 114.06) gives latitude
			// then longitude, but setModel and the saved BranchInfo take longitude first, and the
			// overlay is gone afterwards.
			maintain.NavigationItem.RightBarButtonItem.Tap();
			RunUntil(() => webView.Subviews.OfType<LoadingOverlay>().Any());
			CLLocationManager.Fix(22.54, 114.06);
			RunUntil(() => webView.Scripts.Count == 2);

			Assert.Equal("setModel(114.06,22.54)", webView.Scripts[1]);
			Assert.Equal(("114.06", "22.54"), (maintain.BranchInfo.Longitude, maintain.BranchInfo.Latitude));
			Assert.Empty(webView.Subviews.OfType<LoadingOverlay>());
		}

		[Fact]
		public void QueryFormHistoryPrintsThroughItsFormTypeUnderTheOverlay()
		{
			var history = new QueryFormHistoryViewController { CrntFormType = FormType.LEAVE };
			Show(history);

			// The web view's delegate is a PrintFormController, and the overlay is still up right
			// after the push, with nothing waited for.
			Assert.IsType<PrintFormController>(WebViewOf(history).Delegate);
			Assert.Single(history.View.Subviews.OfType<LoadingOverlay>());
		}
	}
}
