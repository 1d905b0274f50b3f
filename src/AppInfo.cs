namespace PrinoRia
{
	/// <summary>
	/// Server-side app settings; the update flag and version are raw strings, compared by whoever
	/// reads them.
	/// </summary>
	public class AppInfo
	{
		public AppInfo ()
		{
		}


		/// <summary>
		/// Sets the app address.
		/// </summary>
		/// <value>
		/// The app address.
		/// </value>
		public string AppAddress { get; set; }

		/// <summary>
		/// Sets the iOS version.
		/// </summary>
		/// <value>
		/// The iOS version.
		/// </value>
		public string iOSVersion { get; set; }

		/// <summary>
		/// Sets the iOS auto update flag.
		/// </summary>
		/// <value>
		/// The iOS auto update flag.
		/// </value>
		public string iOSAutoUpdate { get; set; }

		/// <summary>
		/// Sets the iOS download URL.
		/// </summary>
		/// <value>
		/// The iOS download URL.
		/// </value>
		public string iOSDownLoadURL { get; set; }
	
		/// <summary>
		/// Sets the HTML5 url.
		/// </summary>
		/// <value>
		/// The HTML5 url.
		/// </value>
		public string HTML5URL { get; set; }
	}
}
