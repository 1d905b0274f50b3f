using System;
using System.IO;
using System.Linq;
using System.Text.Json.Nodes;
using Foundation;
using UIKit;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PrinoRia.Tests
{
	/// <summary>
	/// Runs the app on the iOS stand-in against the server replacement, with a Personal folder of its own.
	/// </summary>
	public abstract class AppTest
	{
		protected const int ServerPort = 5181;

		static AppTest()
		{
			Environment.SetEnvironmentVariable("HOME", Directory.CreateTempSubdirectory("prinoria").CreateSubdirectory("Documents").Parent.FullName);
			AppServer.Create(ServerPort).StartAsync().Wait();
		}

		protected AppTest()
		{
			ConstantData.reqPort = ServerPort;
			UserDefaults.Language = ConstantData.LAST_SELECTED_INDEXPATH = ConstantData.LANGUAGE_ID_EN;
		}

		protected static AppDelegate Launch(string session = "S1")
		{
			var app = new AppDelegate { gsSysUserToken = session };
			UIApplication.SharedApplication.Delegate = app;
			app.FinishedLaunching(UIApplication.SharedApplication, null);
			return app;
		}

		protected static UIWebView WebViewOf(UIViewController controller) => controller.View.Subviews.OfType<UIWebView>().Single();

		protected static void RunUntil(Func<bool> done) => Assert.True(NSRunLoop.Main.RunUntil(done, 15));

		protected static string Personal => Environment.GetFolderPath(Environment.SpecialFolder.Personal);

		/// <summary>A saved user default, as the iOS stand-in keeps it.</summary>
		protected static JsonNode Defaults(string key) => JsonNode.Parse(File.ReadAllText(Path.Combine(Personal, ".NSUserDefaults.json")))[key];
	}
}
