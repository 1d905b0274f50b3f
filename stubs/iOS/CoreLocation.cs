// Stand-in for iOS's CoreLocation (no GPS here): a location manager that is updating gets the fixes
// that the host or a test hands to CLLocationManager.Fix, on the main loop.
using System;
using System.Collections.Generic;
using Foundation;

namespace CoreLocation
{
	public struct CLLocationCoordinate2D
	{
		public double Latitude { get; set; }
		public double Longitude { get; set; }
	}

	public class CLLocation : NSObject
	{
		internal CLLocation(double latitude, double longitude) { Coordinate = new CLLocationCoordinate2D { Latitude = latitude, Longitude = longitude }; }
		public CLLocationCoordinate2D Coordinate { get; }
	}

	public class CLLocationsUpdatedEventArgs : EventArgs
	{
		internal CLLocationsUpdatedEventArgs(CLLocation[] locations) { Locations = locations; }
		public CLLocation[] Locations { get; }
	}

	public class CLLocationUpdatedEventArgs : EventArgs
	{
		public CLLocation NewLocation { get; }
	}

	public class CLLocationManager : NSObject
	{
		static readonly List<CLLocationManager> updating = new List<CLLocationManager>();
		public event EventHandler<CLLocationsUpdatedEventArgs> LocationsUpdated;
		public event EventHandler<CLLocationUpdatedEventArgs> UpdatedLocation;

		public void RequestWhenInUseAuthorization() { }
		public void StartUpdatingLocation() { lock (updating) updating.Add(this); }
		public void StopUpdatingLocation() { lock (updating) updating.Remove(this); }

		/// <summary>The device's hand: a location fix for every manager that is updating. As on current iOS,
		/// only the newer locations event arrives; the older one is never raised.</summary>
		public static void Fix(double latitude, double longitude)
		{
			lock (updating)
				foreach (var manager in updating.ToArray())
					NSRunLoop.Main.Post(() => manager.LocationsUpdated?.Invoke(manager, new CLLocationsUpdatedEventArgs(new[] { new CLLocation(latitude, longitude) })));
		}
	}
}
