/*
 * Covers attaching a photo to a form page: a launched app shows an ApplyFormViewController, and
 * the user's path goes from the right bar button through an action sheet to the image picker. The
 * tests then check what reaches the test server, which script the page receives and what is shown
 * on failure. Every wait runs the main loop, so each tap or pick takes effect in the order the
 * user would make it.
 */
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using MessageBar;
using Newtonsoft.Json.Linq;
using SkiaSharp;
using UIKit;
using Xunit;

namespace PrinoRia.Tests
{
	public class AttachmentTests : AppTest
	{
		/// <summary>
		/// A 4:3 photo large enough that the upload is a real downscale: 640/1600 = 0.4, and 1200 ×
		/// 0.4 = 480.
		/// </summary>
		static readonly string Photo = Path.Combine(Path.GetTempPath(), "prinoria-photo-1600x1200.jpg");

		/// <summary>
		/// Written once, before any test of this class runs, as a JPEG at quality 90; the tests
		/// check only its size and format.
		/// </summary>
		static AttachmentTests()
		{
			using var bitmap = new SKBitmap(1600, 1200);
			using var file = File.Create(Photo);
			SKImage.FromBitmap(bitmap).Encode(SKEncodedImageFormat.Jpeg, 90).SaveTo(file);
		}

		/// <summary>
		/// Launches a fresh app, sets CamScanble on its system parameters, and pushes the form onto
		/// the first tab's navigation controller. The form page comes from port, which only the
		/// page-fetch test moves away from the test server.
		/// </summary>
		static ApplyFormViewController ShowForm(string priId, string allowedAttAmt = "1", string camScanble = "Y", int port = ServerPort)
		{
			var app = Launch();
			app.sysPara.CamScanble = camScanble;
			var form = new ApplyFormViewController { Pri_Id = priId, AllowedAttAmt = allowedAttAmt, WebUrl = "http://127.0.0.1:" + port + "/WFTest/NewApplyForm.aspx" };
			((UINavigationController)app.tabBarController.ViewControllers[0]).PushViewController(form, true);
			return form;
		}

		/// <summary>
		/// Each step waits on the main loop for the previous one: page loaded, right bar button
		/// tapped, action sheet shown in the form's view, source chosen, picker presented, Photo
		/// picked.
		/// </summary>
		static void Attach(GaiaUIViewController form, string source)
		{
			RunUntil(() => form.WebView.Html != null);
			form.NavigationItem.RightBarButtonItem.Tap();
			RunUntil(() => form.View.Subviews.OfType<UIActionSheet>().Any());
			form.View.Subviews.OfType<UIActionSheet>().Single().Tap(source);
			RunUntil(() => form.PresentedViewController != null);
			((UIImagePickerController)form.PresentedViewController).Pick(Photo);
		}

		[Theory]
		[InlineData("从相册中获取")]
		[InlineData("拍照")]
		public void APhotoIsUploadedAt640WideAndHandedToThePage(string source)
		{
			// Deleted first, so that a file here afterwards shows the shot was saved locally; the
			// last assertion expects that only for 拍照.
			var local = Path.Combine(Personal, "local.jpg");
			File.Delete(local);
			var form = ShowForm("F1");
			Attach(form, source);
			RunUntil(() => form.WebView.Scripts.Count > 0);

			// The page learns of the upload through exactly one script, a call to
			// onAttachmentSuccess whose argument is parsed as JSON.
			var attachment = JObject.Parse(Regex.Match(form.WebView.Scripts.Single(), @"^jBeijuanDocCustomScript\.props\.onAttachmentSuccess\((.*)\)$").Groups[1].Value);
			// The server keeps the upload under the attachment's id as NewApplyForm.png. Its bytes
			// are checked as JPEG at 640×480, which is the 1600×1200 photo scaled to 640 wide with
			// its 4:3 shape kept.
			var stored = Path.Combine(AppServer.AttachmentFolder, (string)attachment["AttachmentId"], "NewApplyForm.png");
			using (var codec = SKCodec.Create(stored)) {
				Assert.Equal(SKEncodedImageFormat.Jpeg, codec.EncodedFormat);
				Assert.Equal((640, 480), (codec.Info.Width, codec.Info.Height));
			}
			Assert.Equal("NewApplyForm.png", (string)attachment["AttachmentName"]);
			// ImageUrl must carry the same bytes the server stored, as a base64 JPEG data URL.
			Assert.Equal("data:image/jpeg;base64," + Convert.ToBase64String(File.ReadAllBytes(stored)), (string)attachment["ImageUrl"]);
			Assert.Equal(source == "拍照", File.Exists(local));
		}

		[Theory]
		[InlineData("", ServerPort)]
		[InlineData("F1", 9)]
		public void AnUploadThatIsRefusedOrCannotReachTheServiceShowsTheErrorAndTellsThePageNothing(string priId, int servicePort)
		{
			var form = ShowForm(priId);
			// Changed only after the form is shown, so the form page still loads from ServerPort
			// through its own URL, while the requests made after this point use servicePort.
			ConstantData.reqPort = servicePort;
			Attach(form, "从相册中获取");
			// The failure shows as a progress HUD over the web view rather than an alert, and the
			// page gets no script at all.
			RunUntil(() => form.WebView.Subviews.OfType<MBProgressHUD>().Any());

			Assert.Equal("获取图片失败,请重试", form.WebView.Subviews.OfType<MBProgressHUD>().Single().Text);
			Assert.Empty(form.WebView.Scripts);
		}

		[Theory]
		[InlineData("0", "Y")]
		[InlineData("1", "N")]
		public void WithoutAllowedAttachmentsTheFormHasNoCameraButton(string allowedAttAmt, string camScanble)
		{
			// Either no allowed attachments or CamScanble set to N is enough to leave the form
			// without a right bar button; the check waits for the page first.
			var form = ShowForm("F1", allowedAttAmt, camScanble);
			RunUntil(() => form.WebView.Html != null);

			Assert.Null(form.NavigationItem.RightBarButtonItem);
		}

		[Fact]
		public void AFormPageThatCannotBeFetchedAlerts()
		{
			// Only the form page's own URL points at port 9. The alert lands on the key window,
			// and the form must not be left under a loading overlay.
			var form = ShowForm("F1", port: 9);
			RunUntil(() => UIApplication.SharedApplication.KeyWindow.Subviews.OfType<UIAlertView>().Any());

			Assert.Equal("網頁已出錯！請重試！", UIApplication.SharedApplication.KeyWindow.Subviews.OfType<UIAlertView>().Single().Message);
			Assert.DoesNotContain(form.View.Subviews, view => view is LoadingOverlay);
		}
	}
}
