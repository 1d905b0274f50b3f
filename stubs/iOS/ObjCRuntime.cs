// Stand-in for iOS's ObjCRuntime (no Objective-C runtime here): a selector is the name of a message.
namespace ObjCRuntime
{
	public class Selector
	{
		public Selector(string name) { Name = name; }
		public string Name { get; }
	}
}
