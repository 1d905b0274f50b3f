// Stand-in for iOS's UIKit application and view controllers (no device, nothing is rendered): only the
// types and members that PrinoRia calls. Views load on first use; pushing, presenting and selecting a
// tab call ViewWillAppear/ViewWillDisappear as iOS does. UIApplication.Main runs the main loop, which
// prints a line whenever the top controller, its title or what its view shows changes.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using CoreGraphics;
using Foundation;

namespace UIKit
{
	public class UIApplicationDelegate : NSObject
	{
		public virtual UIWindow Window { get; set; }
		public virtual bool FinishedLaunching(UIApplication application, NSDictionary launchOptions) => true;
	}

	public class UIApplication : NSObject
	{
		static UIApplication() { NSRunLoop.DescribeScreen = DescribeScreen; }

		public static UIApplication SharedApplication { get; } = new UIApplication();
		public UIApplicationDelegate Delegate { get; set; }
		public UIWindow KeyWindow { get; internal set; }

		/// <summary>Creates the delegate by name, launches it and runs the main loop.</summary>
		public static void Main(string[] args, string principalClassName, string delegateClassName)
		{
			// The app's Personal folder (Documents), which iOS gives every app.
			Directory.CreateDirectory(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "Documents"));
			var application = SharedApplication;
			application.Delegate = (UIApplicationDelegate)Activator.CreateInstance(UIStoryboard.FindClass(delegateClassName));
			NSRunLoop.Main.Post(() => application.Delegate.FinishedLaunching(application, null));
			NSRunLoop.Main.RunUntil(() => false, double.PositiveInfinity);
		}

		static string DescribeScreen()
		{
			var window = SharedApplication.KeyWindow;
			var top = window?.RootViewController;
			if (top == null)
				return null;
			while ((top.PresentedViewController ?? top.VisibleChild) != null)
				top = top.PresentedViewController ?? top.VisibleChild;
			var shown = (top.LoadedView?.Tree ?? Enumerable.Empty<UIView>()).Concat(window.Tree)
				.Where(view => !view.Hidden).Select(view => view.ScreenText).Where(text => text != null);
			return string.Join(" | ", new[] { top.GetType().Name + " \"" + top.NavigationItem.Title + "\"" }.Concat(shown));
		}
	}

	public class UIWindow : UIView
	{
		public UIWindow(CGRect frame) : base(frame) { }

		public UIViewController RootViewController { get; set; }

		public void MakeKeyAndVisible()
		{
			UIApplication.SharedApplication.KeyWindow = this;
			RootViewController.Appear();
		}
	}

	public class UINavigationItem : NSObject
	{
		readonly UIViewController owner;
		string title;

		internal UINavigationItem(UIViewController owner) { this.owner = owner; }

		public string Title { get => title ?? owner.Title; set => title = value; }
		public UIBarButtonItem RightBarButtonItem { get; set; }
	}

	public enum UIBarButtonSystemItem { Camera, Refresh }

	public class UIBarButtonItem : NSObject
	{
		readonly EventHandler handler;

		public UIBarButtonItem(UIBarButtonSystemItem systemItem, EventHandler handler) { this.handler = handler; }

		/// <summary>The user's tap on the button.</summary>
		public void Tap() => NSRunLoop.Main.Post(() => handler(this, EventArgs.Empty));
	}

	public class UIViewController : NSObject
	{
		UIView view;
		UINavigationItem navigationItem;
		internal UIViewController Parent;
		internal bool Appeared;

		public UIView View {
			get {
				if (view == null) {
					view = CreateView();
					ViewDidLoad();
				}
				return view;
			}
			set { view = value; }
		}

		internal UIView LoadedView => view;
		internal virtual UIView CreateView() => new UIView(UIScreen.MainScreen.Bounds);
		internal virtual UIViewController VisibleChild => null;

		public string Title { get; set; }
		public bool HidesBottomBarWhenPushed { get; set; }
		public UINavigationItem NavigationItem => navigationItem ??= new UINavigationItem(this);
		public UINavigationController NavigationController => Ancestor<UINavigationController>();
		public UITabBarController TabBarController => Ancestor<UITabBarController>();
		public UIViewController PresentedViewController { get; private set; }
		public UIViewController PresentingViewController { get; private set; }

		T Ancestor<T>() where T : UIViewController
		{
			for (var controller = Parent; controller != null; controller = controller.Parent)
				if (controller is T found)
					return found;
			return null;
		}

		public virtual void ViewDidLoad() { }
		public virtual void ViewWillAppear(bool animated) { }
		public virtual void ViewWillDisappear(bool animated) { }
		public virtual void DidReceiveMemoryWarning() { }

		public void PresentViewController(UIViewController controller, bool animated, Action completion)
		{
			// A controller that already presents one has it replaced here, and the old one never
			// disappears; iOS instead refuses the new presentation and logs a warning.
			PresentedViewController = controller;
			controller.PresentingViewController = this;
			if (Appeared) {
				Disappear();
				controller.Appear();
			}
			// The completion runs before this call returns; iOS calls it later, once the
			// presentation has finished.
			completion?.Invoke();
		}

		public void DismissViewController(bool animated, Action completion)
		{
			var presented = PresentedViewController;
			if (presented == null) {
				PresentingViewController?.DismissViewController(animated, completion);
				return;
			}
			// Only this one presented controller is taken off; iOS also dismisses any controller
			// that it presents in turn.
			PresentedViewController = null;
			presented.PresentingViewController = null;
			if (presented.Appeared) {
				presented.Disappear();
				Appear();
			}
			completion?.Invoke();
		}

		internal void Appear()
		{
			if (Appeared)
				return;
			_ = View;
			Appeared = true;
			// animated is always false here, whatever the push, presentation or tab change was
			// given; iOS passes the transition's own flag.
			ViewWillAppear(false);
			VisibleChild?.Appear();
		}

		internal void Disappear()
		{
			if (!Appeared)
				return;
			Appeared = false;
			ViewWillDisappear(false);
			VisibleChild?.Disappear();
		}

		void Load()
		{
			_ = View;
			VisibleChild?.Load();
		}

		/// <summary>A container's change of the child it shows: the old one goes, the new one comes.</summary>
		internal void ChangeChild(Action change)
		{
			var old = VisibleChild;
			change();
			var now = VisibleChild;
			if (now == old)
				return;
			if (Appeared) {
				old?.Disappear();
				now?.Appear();
			} else if (view != null) {
				now?.Load();
			}
		}
	}

	public class UINavigationBar : NSObject
	{
		readonly UINavigationController navigation;
		internal UINavigationBar(UINavigationController navigation) { this.navigation = navigation; }
		public UINavigationItem TopItem => navigation.TopViewController?.NavigationItem;
	}

	public class UINavigationController : UIViewController
	{
		readonly List<UIViewController> stack = new List<UIViewController>();

		public UINavigationBar NavigationBar => new UINavigationBar(this);
		public UIViewController TopViewController => stack.LastOrDefault();
		public NSObject Delegate { get; set; }
		internal override UIViewController VisibleChild => TopViewController;

		public void PushViewController(UIViewController controller, bool animated)
		{
			// A controller already on a stack is added again here, whereas iOS throws when the
			// same instance is pushed twice.
			controller.Parent = this;
			ChangeChild(() => stack.Add(controller));
		}

		public UIViewController PopViewControllerAnimated(bool animated)
		{
			var top = TopViewController;
			if (stack.Count < 2)
				return null;
			ChangeChild(() => stack.Remove(top));
			return top;
		}
	}

	public class UITabBarItem : NSObject
	{
		internal UITabBarItem(string title) { Title = title; }
		public string Title { get; }
	}

	public class UITabBar : NSObject
	{
		readonly UITabBarController tabs;
		internal UITabBar(UITabBarController tabs) { this.tabs = tabs; }
		public UITabBarItem SelectedItem => new UITabBarItem(tabs.VisibleChild?.Title);
	}

	public class UITabBarController : UIViewController
	{
		UIViewController[] controllers = new UIViewController[0];
		int selectedIndex;

		public UITabBar TabBar => new UITabBar(this);
		internal override UIViewController VisibleChild => selectedIndex < controllers.Length ? controllers[selectedIndex] : null;

		public UIViewController[] ViewControllers {
			get => controllers;
			set => ChangeChild(() => {
				controllers = value;
				foreach (var controller in value)
					controller.Parent = this;
			});
		}

		public int SelectedIndex {
			get => selectedIndex;
			set => ChangeChild(() => selectedIndex = value);
		}
	}

	public class UITableViewController : UIViewController
	{
		public UITableViewController() { TableView = new UITableView(UIScreen.MainScreen.Bounds) { Controller = this }; }

		public UITableView TableView { get; }
		internal override UIView CreateView() => TableView;

		public virtual void RowSelected(UITableView tableView, NSIndexPath indexPath) { }
	}

	public enum UIImagePickerControllerSourceType { PhotoLibrary, Camera }

	public class UIImagePickerMediaPickedEventArgs : EventArgs
	{
		internal UIImagePickerMediaPickedEventArgs(NSDictionary info) { Info = info; }
		public NSDictionary Info { get; }
	}

	public class UIImagePickerController : UIViewController
	{
		public static NSString OriginalImage { get; } = new NSString("UIImagePickerControllerOriginalImage");

		public UIImagePickerControllerSourceType SourceType { get; set; }
		public string[] MediaTypes { get; set; }
		public event EventHandler<UIImagePickerMediaPickedEventArgs> FinishedPickingMedia;
		public event EventHandler Canceled;

		/// <summary>The user's hand: the picture picked from the album, or taken, is the image in this file.</summary>
		public void Pick(string imageFile) => NSRunLoop.Main.Post(() =>
			FinishedPickingMedia?.Invoke(this, new UIImagePickerMediaPickedEventArgs(new NSDictionary(OriginalImage, UIImage.FromFile(imageFile)))));
	}

	/// <summary>
	/// Reads name.storyboard from the bundle: a small subset of the format, in which nesting gives a
	/// navigation controller's root, a tab bar's tabs, a table's static cells and a cell's switch.
	/// </summary>
	public class UIStoryboard : NSObject
	{
		XDocument document;

		public static UIStoryboard FromName(string name, NSBundle storyboardBundleOrNull) =>
			new UIStoryboard { document = XDocument.Load(Path.Combine((storyboardBundleOrNull ?? NSBundle.MainBundle).BundlePath, name + ".storyboard")) };

		public UIViewController InstantiateViewController(string identifier) =>
			Create(document.Descendants().First(scene => (string)scene.Attribute("storyboardIdentifier") == identifier));

		public UIViewController InstantiateInitialViewController() =>
			Create(document.Descendants().First(scene => (string)scene.Attribute("id") == (string)document.Root.Attribute("initialViewController")));

		static readonly Dictionary<string, Type> kinds = new Dictionary<string, Type> {
			["tabBarController"] = typeof(UITabBarController), ["navigationController"] = typeof(UINavigationController),
			["viewController"] = typeof(UIViewController), ["tableViewController"] = typeof(UITableViewController),
		};

		static UIViewController Create(XElement scene)
		{
			var customClass = (string)scene.Attribute("customClass");
			var controller = (UIViewController)Activator.CreateInstance(customClass == null ? kinds[scene.Name.LocalName] : FindClass(customClass));
			controller.Title = (string)scene.Attribute("title");
			var children = scene.Elements().Where(child => kinds.ContainsKey(child.Name.LocalName)).Select(Create).ToArray();
			if (controller is UITabBarController tabs)
				tabs.ViewControllers = children;
			if (controller is UINavigationController navigation && children.Length > 0)
				navigation.PushViewController(children[0], false);
			if (controller is UITableViewController table)
				table.TableView.Cells.AddRange(scene.Elements("tableViewCell").Select(cell => Cell(cell, controller)));
			return controller;
		}

		/// <summary>A static cell; a switch in it sends its valueChanged action to the scene's controller.</summary>
		static UITableViewCell Cell(XElement element, UIViewController owner)
		{
			var cell = new UITableViewCell();
			foreach (var item in element.Elements("switch")) {
				var control = new UISwitch();
				foreach (var action in item.Descendants("action")) {
					var method = owner.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
						.First(candidate => candidate.GetCustomAttribute<ExportAttribute>()?.Selector == (string)action.Attribute("selector"));
					control.ValueChanged += sender => method.Invoke(owner, new object[] { sender });
				}
				cell.AddSubview(control);
			}
			return cell;
		}

		/// <summary>The app's class registered (or named) so.</summary>
		internal static Type FindClass(string name)
		{
			var types = AppDomain.CurrentDomain.GetAssemblies()
				.Where(assembly => assembly.GetReferencedAssemblies().Any(reference => reference.Name == "iOS"))
				.SelectMany(assembly => assembly.GetTypes()).ToArray();
			return types.FirstOrDefault(type => type.GetCustomAttributes(typeof(RegisterAttribute), false).Cast<RegisterAttribute>().Any(register => register.Name == name))
				?? types.First(type => type.Name == name && typeof(NSObject).IsAssignableFrom(type));
		}
	}
}
