/*
 * Checks the first page the app fetches and the page of a pushed exception form, both echoed back
 * by the test server.
 */
using UIKit;
using Xunit;

namespace PrinoRia.Tests
{
	public class WebPageTests : AppTest
	{
		[Fact]
		public void LaunchShowsTheTabBarAndTheBulletinPageOfTheSession()
		{
			var app = Launch();
			var bulletin = (BulletinList)((UINavigationController)app.tabBarController.ViewControllers[0]).TopViewController;
			var webView = WebViewOf(bulletin);
			// The tab bar is the root, and the echoed parameters show that session S1, lang 0 and
			// version 1.0 reached the server.
			RunUntil(() => webView.Html != null);

			Assert.Same(app.tabBarController, app.Window.RootViewController);
			Assert.StartsWith("http://127.0.0.1:5181/Bulletin/zh-cn/CloudPortal/CP010503.aspx?", webView.Request.Url.AbsoluteString);
			Assert.Contains("<h1>CP010503</h1>", webView.Html);
			Assert.Contains("<dt>sessionId</dt><dd>S1</dd><dt>lang</dt><dd>0</dd><dt>version</dt><dd>1.0</dd>", webView.Html);
		}

		[Fact]
		public void APageThatCannotBeFetchedShowsNetException()
		{
			// Set before launch, so the fetch fails and the web view falls back to
			// ConstantData.localPage, whose HTML shows Net Exception.
			ConstantData.reqPort = 9;
			var app = Launch();
			var webView = WebViewOf(((UINavigationController)app.tabBarController.ViewControllers[0]).TopViewController);
			RunUntil(() => webView.Html != null);

			Assert.Contains(">Net Exception</div>", webView.Html);
			Assert.Equal(ConstantData.localPage, webView.Request.Url.AbsoluteString);
		}

		[Fact]
		public void ExceptionFormFetchesItsPageForTheFormType()
		{
			var app = Launch();
			var exception = new ExceptionViewController { CrntFormType = FormType.LEAVE };
			((UINavigationController)app.tabBarController.ViewControllers[0]).PushViewController(exception, true);
			var webView = WebViewOf(exception);
			// FormType.LEAVE reaches the query string as crntFormType=L, after the session and
			// language.
			RunUntil(() => webView.Html != null);

			Assert.StartsWith("http://127.0.0.1:5181/WFTest/WKITest/Exception/WKI030201.aspx?sessionId=S1&lang=0&crntFormType=L&version=1.0", webView.Request.Url.AbsoluteString);
			Assert.Contains("<h1>WKI030201</h1>", webView.Html);
			Assert.Contains("<dt>crntFormType</dt><dd>L</dd>", webView.Html);
		}
	}
}
