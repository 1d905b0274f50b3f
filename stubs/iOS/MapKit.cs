// Stand-in for iOS's MapKit: PrinoRia imports the namespace and calls none of its types.
namespace MapKit
{
	internal static class MapKitNamespace { }
}
