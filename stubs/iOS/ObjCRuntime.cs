// Stand-in for iOS's ObjCRuntime (no Objective-C runtime here): a selector names a method exported with [Export].
using System.Linq;
using System.Reflection;
using Foundation;

namespace ObjCRuntime
{
	public class Selector
	{
		public Selector(string name) { Name = name; }
		public string Name { get; }

		internal static MethodInfo FindExport(object target, string selector) =>
			target.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
				.FirstOrDefault(method => method.GetCustomAttribute<ExportAttribute>()?.Selector == selector);
	}
}
