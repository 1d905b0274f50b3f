// Stand-in for iOS's UIKit views (no device, nothing is rendered): only the types and members that
// PrinoRia calls. What would be on screen is kept readable; the user's hand is a Tap/Pick method that
// the host or a test calls, and it acts on the main loop.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using CoreGraphics;
using Foundation;
using SkiaSharp;

namespace UIKit
{
	public class UIScreen : NSObject
	{
		public static UIScreen MainScreen { get; } = new UIScreen();
		public CGRect Bounds => new CGRect(0, 0, 375, 667);
	}

	public class UIDevice : NSObject
	{
		public static UIDevice CurrentDevice { get; } = new UIDevice();
		public string SystemVersion => "12.0";
		public bool CheckSystemVersion(int major, int minor) => new Version(SystemVersion) >= new Version(major, minor);
	}

	public class UIColor : NSObject
	{
		public static UIColor FromRGB(int red, int green, int blue) => new UIColor();
	}

	public class UIView : NSObject
	{
		readonly List<UIView> subviews = new List<UIView>();

		public UIView() { }
		public UIView(CGRect frame) { Frame = frame; }

		public CGRect Frame { get; set; }
		public bool Hidden { get; set; }
		public double Alpha { get; set; } = 1;
		public UIColor BackgroundColor { get; set; }
		public UIView Superview { get; private set; }
		public UIView[] Subviews => subviews.ToArray();

		public void AddSubview(UIView view)
		{
			ArgumentNullException.ThrowIfNull(view);
			view.RemoveFromSuperview();
			subviews.Add(view);
			view.Superview = this;
		}

		public void Add(UIView view) => AddSubview(view);

		public void RemoveFromSuperview()
		{
			Superview?.subviews.Remove(this);
			Superview = null;
		}

		/// <summary>What this view shows in the main loop's screen line, if anything.</summary>
		internal virtual string ScreenText => null;

		internal IEnumerable<UIView> Tree => new[] { this }.Concat(subviews.SelectMany(view => view.Tree));
	}

	public class UIImageView : UIView
	{
		public UIImageView(CGRect frame) : base(frame) { }
	}

	public class UIButton : UIView { }

	public class UITapGestureRecognizer : NSObject { }

	public class UIScrollView : UIView
	{
		public bool Bounces { get; set; } = true;
	}

	public class UISwitch : UIView
	{
		internal event Action<UISwitch> ValueChanged;

		public bool On { get; set; }
		public void SetState(bool newState, bool animated) => On = newState;

		/// <summary>The user's flick of the switch: it turns over and sends its action.</summary>
		public void Toggle() => NSRunLoop.Main.Post(() => {
			On = !On;
			ValueChanged?.Invoke(this);
		});
	}

	public class UIButtonEventArgs : EventArgs
	{
		public UIButtonEventArgs(int buttonIndex) { ButtonIndex = buttonIndex; }
		public int ButtonIndex { get; }
	}

	public class UIAlertView : UIView
	{
		public UIAlertView(string title, string message, NSObject del, string cancelButtonTitle, params string[] otherButtons)
		{
			Title = title;
			Message = message;
			Buttons = new[] { cancelButtonTitle }.Concat(otherButtons ?? new string[0]).ToArray();
		}

		public string Title { get; }
		public string Message { get; }
		public string[] Buttons { get; }
		public event EventHandler<UIButtonEventArgs> Clicked;

		internal override string ScreenText => "alert: " + Title + (Message == null ? "" : " / " + Message);

		public void Show() => UIApplication.SharedApplication.KeyWindow.AddSubview(this);

		/// <summary>The user's tap on a button of the alert.</summary>
		public void Tap(string button) => NSRunLoop.Main.Post(() => {
			RemoveFromSuperview();
			Clicked?.Invoke(this, new UIButtonEventArgs(Array.IndexOf(Buttons, button)));
		});
	}

	public class UIActionSheet : UIView
	{
		readonly List<string> buttons = new List<string>();

		public UIActionSheet(string title) { Title = title; }

		public string Title { get; }
		public int DestructiveButtonIndex { get; set; }
		public event EventHandler<UIButtonEventArgs> Clicked;

		internal override string ScreenText => "sheet: " + Title + " " + string.Join(" | ", buttons);

		public int AddButton(string title)
		{
			buttons.Add(title);
			return buttons.Count - 1;
		}

		public void ShowInView(UIView view) => view.AddSubview(this);

		/// <summary>The user's tap on a button of the sheet.</summary>
		public void Tap(string button) => NSRunLoop.Main.Post(() => {
			RemoveFromSuperview();
			Clicked?.Invoke(this, new UIButtonEventArgs(buttons.IndexOf(button)));
		});
	}

	public enum UITableViewCellAccessory { None, Checkmark }

	public class UITableViewCell : UIView
	{
		public UITableViewCellAccessory Accessory { get; set; }
		public UIView AccessoryView { get; set; }
	}

	/// <summary>A table of static cells, as a storyboard gives them.</summary>
	public class UITableView : UIView
	{
		internal readonly List<UITableViewCell> Cells = new List<UITableViewCell>();
		internal UITableViewController Controller;

		public UITableView(CGRect frame) : base(frame) { }

		public NSIndexPath IndexPathForSelectedRow { get; private set; }
		public int NumberOfRowsInSection(int section) => Cells.Count;
		public UITableViewCell CellAt(NSIndexPath indexPath) => indexPath.Row < Cells.Count ? Cells[indexPath.Row] : null;
		public void DeselectRow(NSIndexPath indexPath, bool animated) => IndexPathForSelectedRow = null;
		// Static cells: there is nothing to ask again.
		public void ReloadData() { }

		/// <summary>The user's tap on a row.</summary>
		public void Tap(int row) => NSRunLoop.Main.Post(() => {
			IndexPathForSelectedRow = NSIndexPath.FromRowSection(row, 0);
			Controller.RowSelected(this, IndexPathForSelectedRow);
		});
	}

	public class UIWebErrorArgs : EventArgs
	{
		internal UIWebErrorArgs(NSError error) { Error = error; }
		public NSError Error { get; }
	}

	public class UIWebViewDelegate : NSObject { }

	/// <summary>
	/// A web view that fetches what it is asked to load (HTTP GET, or the file of a file URL) and keeps
	/// the page's HTML; it runs no script, but keeps the scripts it is given, in order.
	/// </summary>
	public class UIWebView : UIView
	{
		static readonly HttpClient http = new HttpClient();
		readonly List<string> scripts = new List<string>();
		int load;

		public UIWebView() { }
		public UIWebView(CGRect frame) : base(frame) { }

		public UIScrollView ScrollView { get; } = new UIScrollView();
		public bool ScalesPageToFit { get; set; }
		public UIWebViewDelegate Delegate { get; set; }
		public NSUrlRequest Request { get; private set; }
		public string Html { get; private set; }
		public IReadOnlyList<string> Scripts => scripts;

		public event EventHandler LoadStarted;
		public event EventHandler LoadFinished;
		public event EventHandler<UIWebErrorArgs> LoadError;

		internal override string ScreenText => Html == null ? null
			: "page " + Request?.Url.AbsoluteString + " \"" + Regex.Replace(Regex.Replace(Html, "<head>.*</head>|<[^>]+>", " ", RegexOptions.Singleline), @"\s+", " ").Trim() + "\"";

		public void LoadRequest(NSUrlRequest request)
		{
			var current = ++load;
			NSRunLoop.Main.Post(() => { if (current == load) LoadStarted?.Invoke(this, EventArgs.Empty); });
			Task.Run(() => Fetch(new Uri(request.Url.AbsoluteString))).ContinueWith(fetch => NSRunLoop.Main.Post(() => {
				if (current != load)
					return;
				if (fetch.IsFaulted) {
					LoadError?.Invoke(this, new UIWebErrorArgs(new NSError(fetch.Exception.GetBaseException().Message)));
					return;
				}
				Request = request;
				Html = fetch.Result;
				LoadFinished?.Invoke(this, EventArgs.Empty);
			}));
		}

		static async Task<string> Fetch(Uri url) =>
			url.IsFile ? await File.ReadAllTextAsync(url.LocalPath) : await http.GetStringAsync(url);

		public void LoadHtmlString(string html, NSUrl baseUrl)
		{
			load++;
			Request = new NSUrlRequest(baseUrl);
			Html = html;
		}

		public void StopLoading() => load++;

		public string EvaluateJavascript(string script)
		{
			scripts.Add(script);
			return null;
		}
	}

	/// <summary>A picture, decoded, scaled and encoded by SkiaSharp.</summary>
	public class UIImage : NSObject
	{
		readonly SKBitmap bitmap;

		UIImage(SKBitmap bitmap) { this.bitmap = bitmap; }

		public static UIImage FromFile(string file) => new UIImage(SKBitmap.Decode(file));

		public CGSize Size => new CGSize(bitmap.Width, bitmap.Height);

		public UIImage Scale(CGSize newSize) =>
			new UIImage(bitmap.Resize(new SKImageInfo((int)Math.Round(newSize.Width), (int)Math.Round(newSize.Height)), new SKSamplingOptions(SKCubicResampler.Mitchell)));

		public NSData AsJPEG(float compressionQuality)
		{
			using var image = SKImage.FromBitmap(bitmap);
			using var data = image.Encode(SKEncodedImageFormat.Jpeg, (int)Math.Round(compressionQuality * 100));
			return NSData.FromArray(data.ToArray());
		}
	}
}
