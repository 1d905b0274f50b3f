// Stand-in for iOS's Foundation framework (no device or OS here): only the types and members that
// PrinoRia calls. NSRunLoop.Main is the app's main loop; NSBundle.MainBundle is the app's output folder.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text.Json.Nodes;
using System.Threading;

namespace Foundation
{
	[AttributeUsage(AttributeTargets.Method)]
	public class ExportAttribute : Attribute
	{
		public ExportAttribute(string selector) { Selector = selector; }
		public string Selector { get; }
	}

	[AttributeUsage(AttributeTargets.Class)]
	public class RegisterAttribute : Attribute
	{
		public RegisterAttribute(string name) { Name = name; }
		public string Name { get; }
	}

	public class NSObject
	{
		/// <summary>
		/// Off the main loop this only queues the action and returns at once; on iOS
		/// InvokeOnMainThread waits until the action has run.
		/// </summary>
		public void InvokeOnMainThread(Action action) => NSRunLoop.Main.Invoke(action);

		// A setter selector ("setFoo:") answers for a writable property Foo.
		public bool RespondsToSelector(ObjCRuntime.Selector selector) =>
			selector.Name.StartsWith("set") && selector.Name.EndsWith(":")
			&& GetType().GetProperty(selector.Name.Substring(3, selector.Name.Length - 4), BindingFlags.Instance | BindingFlags.Public | BindingFlags.IgnoreCase)?.CanWrite == true;
	}

	public class NSString : NSObject
	{
		readonly string value;
		public NSString(string value) { this.value = value; }
		public static implicit operator string(NSString s) => s?.value;
		public override string ToString() => value;
	}

	public class NSArray : NSObject
	{
		internal object[] Items;
		public static NSArray FromObjects(params object[] items) => new NSArray { Items = items };
	}

	public class NSDictionary : NSObject
	{
		readonly Dictionary<string, NSObject> values = new Dictionary<string, NSObject>();
		internal NSDictionary(string key, NSObject value) { values[key] = value; }
		public NSObject ValueForKey(NSString key) => values.TryGetValue(key, out var value) ? value : null;
	}

	public class NSError : NSObject
	{
		internal NSError(string description) { LocalizedDescription = description; }
		public string LocalizedDescription { get; }
	}

	/// <summary>Bytes in unmanaged memory, as iOS hands them out.</summary>
	public class NSData : NSObject
	{
		internal static NSData FromArray(byte[] bytes)
		{
			var data = new NSData { Bytes = Marshal.AllocHGlobal(bytes.Length), Length = (nuint)bytes.Length };
			Marshal.Copy(bytes, 0, data.Bytes, bytes.Length);
			return data;
		}
		~NSData() { Marshal.FreeHGlobal(Bytes); }
		public IntPtr Bytes { get; private set; }
		public nuint Length { get; private set; }

		/// <summary>
		/// auxiliaryFile is ignored and the bytes go straight to the file; on iOS, true means
		/// writing a temporary file first and then moving it into place.
		/// </summary>
		public bool Save(string file, bool auxiliaryFile, out NSError error)
		{
			var bytes = new byte[(int)Length];
			Marshal.Copy(Bytes, bytes, 0, bytes.Length);
			try { File.WriteAllBytes(file, bytes); error = null; return true; }
			catch (Exception e) { error = new NSError(e.Message); return false; }
		}
	}

	public class NSIndexPath : NSObject
	{
		public int Row { get; private set; }
		public int Section { get; private set; }
		public static NSIndexPath FromRowSection(int row, int section) => new NSIndexPath { Row = row, Section = section };
	}

	public class NSUrl : NSObject
	{
		public NSUrl(string url) { AbsoluteString = url; }
		/// <summary>
		/// isDir is ignored here, so a folder's URL gets no trailing slash; on iOS a directory file
		/// URL ends in one.
		/// </summary>
		public NSUrl(string path, bool isDir) { AbsoluteString = new Uri(Path.GetFullPath(path)).AbsoluteUri; }
		public string AbsoluteString { get; }
	}

	public class NSUrlRequest : NSObject
	{
		public NSUrlRequest(NSUrl url) { Url = url; }
		public NSUrl Url { get; }
	}

	/// <summary>The app's bundle: the folder the app runs from.</summary>
	public class NSBundle : NSObject
	{
		public static NSBundle MainBundle { get; } = new NSBundle();
		public string BundlePath => AppContext.BaseDirectory;

		public string PathForResource(string name, string ofType)
		{
			var path = Path.Combine(BundlePath, name + "." + ofType);
			return File.Exists(path) || Directory.Exists(path) ? path : null;
		}

		// No strings tables are bundled, so every key falls back to the value given.
		public NSString LocalizedString(string key, string value, params string[] tableAndComment) => new NSString(value);
		public NSString GetLocalizedString(string key, string value, string table, params string[] comment) => new NSString(value);
	}

	/// <summary>User defaults, kept in a file in the Personal folder so that they outlive a restart.</summary>
	public class NSUserDefaults : NSObject
	{
		public static NSUserDefaults StandardUserDefaults { get; } = new NSUserDefaults();

		static string File => Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), ".NSUserDefaults.json");

		JsonObject Load() => System.IO.File.Exists(File) ? JsonNode.Parse(System.IO.File.ReadAllText(File)).AsObject() : new JsonObject();

		void Set(string key, JsonNode value)
		{
			var values = Load();
			values[key] = value;
			System.IO.File.WriteAllText(File, values.ToJsonString());
		}

		public void SetBool(bool value, string key) => Set(key, value);
		public void SetInt(int value, string key) => Set(key, value);
		public void SetValueForKey(NSObject value, NSString key) =>
			Set(key, value is NSArray array ? new JsonArray(array.Items.Select(item => (JsonNode)item.ToString()).ToArray()) : value.ToString());
		public int IntForKey(string key) => (int?)Load()[key] ?? 0;
		public bool Synchronize() => true;
	}

	/// <summary>
	/// The main loop: runs queued main-thread work and prints a line whenever what is on screen changes.
	/// </summary>
	public class NSRunLoop : NSObject
	{
		public static NSRunLoop Main { get; } = new NSRunLoop();

		readonly BlockingCollection<Action> queue = new BlockingCollection<Action>();
		Thread thread;
		string screen;
		internal static Func<string> DescribeScreen = () => null;

		internal void Post(Action action) => queue.Add(action);

		internal void Invoke(Action action)
		{
			if (Thread.CurrentThread == thread) action(); else Post(action);
		}

		/// <summary>Runs the loop until done() holds or the seconds pass; tells whether done() holds.</summary>
		public bool RunUntil(Func<bool> done, double seconds)
		{
			var end = double.IsPositiveInfinity(seconds) ? DateTime.MaxValue : DateTime.UtcNow.AddSeconds(seconds);
			var previous = SynchronizationContext.Current;
			thread = Thread.CurrentThread;
			SynchronizationContext.SetSynchronizationContext(new MainLoopContext());
			try {
				Show();
				while (!done() && DateTime.UtcNow < end) {
					var wait = end - DateTime.UtcNow;
					if (queue.TryTake(out var action, wait < TimeSpan.FromMilliseconds(50) ? wait : TimeSpan.FromMilliseconds(50))) {
						action();
						Show();
					}
				}
				return done();
			} finally {
				SynchronizationContext.SetSynchronizationContext(previous);
			}
		}

		void Show()
		{
			var now = DescribeScreen();
			if (now != null && now != screen)
				Console.WriteLine("[screen] " + now);
			screen = now;
		}

		class MainLoopContext : SynchronizationContext
		{
			public override void Post(SendOrPostCallback d, object state) => Main.Post(() => d(state));
			public override void Send(SendOrPostCallback d, object state) => Main.Invoke(() => d(state));
		}
	}
}
