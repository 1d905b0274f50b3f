// Stand-in for iOS's EventKit: calendar access is asked of the user, whose answer the host or a test
// gives with EKEventStore.Answer; the completion then runs on the main loop.
using System.Collections.Generic;
using Foundation;

namespace EventKit
{
	public enum EKEntityType { Event }

	public delegate void EKEventStoreRequestAccessCompletionHandler(bool granted, NSError error);

	public class EKEventStore : NSObject
	{
		static readonly List<EKEventStoreRequestAccessCompletionHandler> asking = new List<EKEventStoreRequestAccessCompletionHandler>();

		public void RequestAccess(EKEntityType entityType, EKEventStoreRequestAccessCompletionHandler completion)
		{
			lock (asking) asking.Add(completion);
		}

		/// <summary>The user's answer to every request for calendar access still open.</summary>
		public static void Answer(bool granted)
		{
			lock (asking) {
				foreach (var completion in asking)
					NSRunLoop.Main.Post(() => completion(granted, null));
				asking.Clear();
			}
		}
	}
}
