using System;
using System.IO;
using CoreGraphics;
using Foundation;
using UIKit;
using System.Web;
using Newtonsoft.Json.Linq;
using MessageBar;

namespace PrinoRia
{
	/// <summary>
	/// Base for the web-based form screens: hosts a UIWebView and uploads photo attachments,
	/// sending the result back to the page's script.
	/// </summary>
	public class GaiaUIViewController : UIViewController
	{
		public UIWebView WebView;
		
		private AppDelegate delegateReference;
		
		private AppServiceClient appServiceClient;
	
		//总pictureView
		private  UIView pictureView = new UIView(new CGRect(0, 0, UIScreen.MainScreen.Bounds.Width, UIScreen.MainScreen.Bounds.Height));
		//图片
		private  UIImageView attachImageView = new UIImageView(new CGRect(0, 0, UIScreen.MainScreen.Bounds.Width, UIScreen.MainScreen.Bounds.Height));
		//退出按钮
		private  UIButton buttonClose = new UIButton();
		
		private UITapGestureRecognizer uiTapGestureRecognizer = new UITapGestureRecognizer();
		
		private LoadingOverlay _loadingOverLay;

		private UIActionSheet uiActionSheet = new UIActionSheet ("请选择: ");

		public GaiaUIViewController ()
		{
				
		}

		/// <summary>
		/// Sets the pri_ identifier.
		/// </summary>
		/// <value>
		/// The pri_ identifier.
		/// </value>
		public string Pri_Id { get; set; }

		/// <summary>
		/// Sets the allowed att amt.
		/// </summary>
		/// <value>
		/// The allowed att amt.
		/// </value>
		public string AllowedAttAmt { get; set; }

		/// <summary>
		/// Sets the web URL.
		/// </summary>
		/// <value>
		/// The web URL.
		/// </value>
		public string WebUrl { get; set; }

		/// <summary>
		/// Sets the form title.
		/// </summary>
		/// <value>
		/// The form title.
		/// </value>
		public string FormTitle { get; set; }


		public virtual void InitWebPage ()
		{
			WebView = new UIWebView(UIHelper.PageRectangle());
			WebView.LoadStarted += OnWebLoadStarted;
			WebView.LoadFinished += OnWebLoadFinished;
			WebView.LoadError += OnWebLoadError;
			this.View.Add(WebView);
			WebView.LoadRequest(new NSUrlRequest(new NSUrl(WebUrl)));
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

			delegateReference = (AppDelegate)UIApplication.SharedApplication.Delegate;
			
			_loadingOverLay = new LoadingOverlay(UIScreen.MainScreen.Bounds);
			InitWebPage();

			// Attachments are offered only when AllowedAttAmt is above zero and CamScanble is "Y";
			// Convert.ToDecimal throws on text that is not numeric.
			if ((Convert.ToDecimal(AllowedAttAmt) >0) && (delegateReference.sysPara.CamScanble.Equals("Y")))
			{
				
				// The cancel entry is the third button added, which is why index 2 is both the
				// destructive button and the cancel branch.
				uiActionSheet.DestructiveButtonIndex = 2;   
				uiActionSheet.AddButton("从相册中获取");  
				uiActionSheet.AddButton("拍照");  
				uiActionSheet.AddButton("取消");   
				NavigationItem.RightBarButtonItem = new UIBarButtonItem(UIBarButtonSystemItem.Camera, (sender, e) => OnAttachButtonClicked(sender, null));
				
				// Button indices follow the order of AddButton: 0 is the album, 1 the camera, 2
				// cancel.
				uiActionSheet.Clicked += delegate(object sender, UIButtonEventArgs e) {  
				if (e.ButtonIndex == 0)  
				{   
					LoadAttachFilePicture();
				}  
				else if (e.ButtonIndex == 1) //拍照  
				{  
					TakePicture();
				}  
				else if (e.ButtonIndex == 2) //取消  
				{   
					return;   
				}  
				};  
			}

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
		/// Takes the picture.
		/// </summary>
		private void TakePicture()
		{
			// A new picker is made on every tap; its handlers close over this instance.
			var imagePicker = new UIImagePickerController();
			imagePicker.FinishedPickingMedia += delegate(object sender, UIImagePickerMediaPickedEventArgs e)
			{
				SavePicture(e.Info);
			};
			imagePicker.Canceled += delegate
			{
				imagePicker.DismissViewController(true, null);
			};
			
			// Needs a device with a camera; this source is not available in the simulator.
			imagePicker.SourceType = UIImagePickerControllerSourceType.Camera;
			//Present the view
			
			PresentViewController(imagePicker, true, null);
			
		}

		/// <summary>
		/// Saves the picture.
		/// </summary>
		/// <param name='obj'>
		/// Object.
		/// </param>
		private void SavePicture(NSDictionary obj)
		{
			//资料目录
			var documentsDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
			
			//Get the image and save it
			var image = obj.ValueForKey(new NSString("UIImagePickerControllerOriginalImage")) as UIImage;
			// The file is overwritten on every shot.
			var jpgFilePath = System.IO.Path.Combine(documentsDirectory, "local.jpg");
	
			double actualHeight = image.Size.Height;              
			double actualWidth = image.Size.Width;             
			// The resize keeps the aspect ratio at a fixed width of 640; e.g. 3264x2448 gives
			// ratio 1.333, so the result is 640x480.
			double oldRatio =  actualWidth/actualHeight;
			
			// 原图是以照片拍摄在做
			double newWidth = 640;           
			double newHeight = newWidth/oldRatio;
			
			CGSize newSize = new CGSize(newWidth, newHeight);
			image = ImageTools.ResizeImage(image,newSize);

			// After the 640 resize the width is never above 1280, so this second resize does not
			// change the image.
			if(image.Size.Width > 1280)
			{
				CGSize newSize2 = new CGSize(1280, newHeight);

				image = ImageTools.ResizeImage(image, newSize2);
			}
			
			// The first save is the camera picture at 0.5 JPEG quality; LoadAttchment compresses
			// it again and writes it to a different file.
			NSData imgData = image.AsJPEG(0.5f);

			// Write the file
			NSError err = null;
			if(imgData.Save(jpgFilePath, false, out err)) {
			}
		
			// The picker must be dismissed before the upload starts, so the loading overlay shows
			// on this screen.
			DismissViewController(true, null);
		
			LoadAttchment(image);
		}

		/// <summary>
		/// Loads the attach file picture.
		/// </summary>
		private void LoadAttachFilePicture() {
			var imagePicker = new UIImagePickerController();
			imagePicker.Canceled += (object sender, EventArgs e) => { imagePicker.DismissViewController(true,null); };
			
			imagePicker.FinishedPickingMedia += delegate(object sender, UIImagePickerMediaPickedEventArgs e) {
				UIImage image = e.Info.ValueForKey(UIImagePickerController.OriginalImage) as UIImage;
				// Dismisses right away; the resize and upload carry on while the picker animates
				// out.
				imagePicker.DismissViewController(true,null);

				// Set the picture
				
				double actualHeight = image.Size.Height;                 
				double actualWidth = image.Size.Width;                 
				double oldRatio =  actualWidth/actualHeight;
				
				// 原图是以照片拍摄在做
				double newWidth = 640;        
				double newHeight = newWidth/oldRatio;
				
				CGSize newSize = new CGSize(newWidth, newHeight);
				image = ImageTools.ResizeImage(image,newSize);

				if(image.Size.Width > 1280)
				{
					CGSize newSize2 = new CGSize(1280, newHeight);
					image = ImageTools.ResizeImage(image, newSize2);
				}
				
				LoadAttchment(image);
				
			};
			
			// Set source to the PhotoLibrary
			imagePicker.SourceType = UIImagePickerControllerSourceType.PhotoLibrary;
			
			// Set media type to images
			imagePicker.MediaTypes = UIHelper.GetAllImageTypes();
			PresentViewController(imagePicker, true, null);
		}

		/// <summary>
		/// Loads the attchment.
		/// </summary>
		/// <param name='uiImage'>
		/// User interface image.
		/// </param>
		private void LoadAttchment(UIImage uiImage)
		{
			// The compressed bytes are both written to upload.jpg and sent as base64; the same
			// bytes are reused as the data URL.
			NSData data= ImageTools.CompressImage(uiImage,0.5);
			
			var documentsDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
			
			var jpgFilePath = System.IO.Path.Combine (documentsDirectory, "upload.jpg");
			byte[] dataArr = new byte[(int)data.Length];
			System.Runtime.InteropServices.Marshal.Copy(data.Bytes, dataArr, 0, (int)data.Length);
			File.WriteAllBytes(jpgFilePath, dataArr);
			
			appServiceClient = new AppServiceClient();
			// The completion handler is attached to a new client on each upload, so handlers never
			// pile up on a shared client.
			appServiceClient.SubmitAttachmentCompleted += delegate(object sender, SubmitAttachmentCompletedEventArgs e) {
				
				// 去掉影藏层
				_loadingOverLay.Hide();
				attachImageView.Alpha = 0.8f;
				
				// A failed call or a null result means the server stored nothing; the user is then
				// shown an error instead of the page being told.
				AttachmentInfo attachInfo = e.Error == null ? e.Result : null;
				
				if (attachInfo != null)
				{
					
					JObject attachValue = new JObject();
					attachValue["AttachmentId"] = attachInfo.AttachmentId;
					attachValue["AttachmentName"] = attachInfo.AttachmentName;
					// The image goes back to the page inline, so the page can show it without
					// fetching it again.
					attachValue["ImageUrl"] = "data:image/jpeg;base64," + Convert.ToBase64String(dataArr);
					
					// The object is serialised on one line so it can be placed straight into the
					// script call.
					WebView.EvaluateJavascript("jBeijuanDocCustomScript.props.onAttachmentSuccess(" + attachValue.ToString(Newtonsoft.Json.Formatting.None) + ")");
					
				}
				else 
				{
					MBProgressHUD hud = new MBProgressHUD();  
					hud.showErrorWithTitle (this.WebView, "获取图片失败,请重试", hud.showHeight); 
				}
			};
			// Pri_Id ties the upload to the current form; the file name sent is always the same
			// fixed name.
			appServiceClient.SubmitAttachmentAsync(Pri_Id,"NewApplyForm.png",Convert.ToBase64String(dataArr));
		}

		/// <summary>
		/// Goes the back.
		/// </summary>
		private void GoBack()
		{
			// The pop is run on the main thread because this can be reached from callbacks off the
			// UI thread.
			InvokeOnMainThread( () => { 
        		NavigationController.PopViewControllerAnimated(true);
				
			}); 
		}	
		
		private void OnWebLoadFinished(object sender, EventArgs e)
		{
			_loadingOverLay.Hide();
		}
		
		private void OnWebLoadStarted(object sender, EventArgs e)
		{
			// 添加一個影藏層（100%顯示不能點擊任何控件，同時顯示指示進度的控件）
			this.View.Add(_loadingOverLay);
			// A new delegate replaces the current one each time a load starts, and it takes the
			// form's URL with it.
			WebView.Delegate = new WebViewDelegate(WebView , this.WebUrl ,this);
		}
		
		private void OnWebLoadError(object sender, UIWebErrorArgs e)
		{
			
			MBProgressHUD hud = new MBProgressHUD();  
			// The error is shown twice, once as a HUD and once as an alert.
			hud.showSuccessWithTitle (this.WebView, "網頁已出錯！請重試！", 1); 
			
			_loadingOverLay.Hide();
			
			UIAlertView alert = new UIAlertView("提示", "網頁已出錯！請重試！", null, null, "确定");
			alert.Show();
			
		}
		
		private void OnAttachButtonClicked(object sender, UIButtonEventArgs e)
		{
			
			uiActionSheet.ShowInView(this.View);  
		}
		
		private void OnCloseTapped(object sender, EventArgs e)
		{
			// 內部點擊關掉
			GoBack();              
		}
	}
}
