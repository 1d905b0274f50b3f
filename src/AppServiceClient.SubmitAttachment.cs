/*
 * Adds an asynchronous SubmitAttachment call, with a completion event, to the service client.
 * SubmitAttachmentAsync takes the session from the app delegate, makes an AttachmentInfo with a
 * fresh id, and gives the base class's InvokeAsync the five arguments, with that AttachmentInfo as
 * user state. InvokeAsync then goes through OnBeginSubmitAttachment, which unpacks the arguments
 * by position, and OnEndSubmitAttachment, which wraps the server's bool. It ends at
 * OnSubmitAttachmentCompleted, which raises SubmitAttachmentCompleted. The event's Result hands
 * back the AttachmentInfo only when that bool is true.
 */
using System;
using System.ServiceModel;

public partial class AppServiceClient {
	private BeginOperationDelegate onBeginSubmitAttachmentDelegate;

	private EndOperationDelegate onEndSubmitAttachmentDelegate;

	private System.Threading.SendOrPostCallback onSubmitAttachmentCompletedDelegate;

	public event System.EventHandler<SubmitAttachmentCompletedEventArgs> SubmitAttachmentCompleted;

	private System.IAsyncResult OnBeginSubmitAttachment(object[] inValues, System.AsyncCallback callback, object asyncState) {
		// Indexes 0 to 4 follow the array built in SubmitAttachmentAsync; reordering either side
		// sends values under the wrong parameters.
		string sessionId = ((string)(inValues[0]));
		string pri_Id = ((string)(inValues[1]));
		string attachmentId = ((string)(inValues[2]));
		string attachmentName = ((string)(inValues[3]));
		string base64FileString = ((string)(inValues[4]));
		return ((IAppService)(this)).BeginSubmitAttachment(sessionId, pri_Id, attachmentId, attachmentName, base64FileString, callback, asyncState);
	}

	private object[] OnEndSubmitAttachment(System.IAsyncResult result) {
		bool retVal = ((IAppService)(this)).EndSubmitAttachment(result);
		return new object[] { retVal };
	}

	private void OnSubmitAttachmentCompleted(object state) {
		if ((this.SubmitAttachmentCompleted != null)) {
			InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
			this.SubmitAttachmentCompleted(this, new SubmitAttachmentCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
		}
	}

	/// <summary>
	/// Uploads the attachment for the form pri_Id under a new attachment id, with the signed-in session.
	/// </summary>
	public void SubmitAttachmentAsync(string pri_Id, string attachmentName, string base64FileString) {
		// Each delegate is made on the first call and reused by every later one.
		if ((this.onBeginSubmitAttachmentDelegate == null)) {
			this.onBeginSubmitAttachmentDelegate = new BeginOperationDelegate(this.OnBeginSubmitAttachment);
		}
		if ((this.onEndSubmitAttachmentDelegate == null)) {
			this.onEndSubmitAttachmentDelegate = new EndOperationDelegate(this.OnEndSubmitAttachment);
		}
		if ((this.onSubmitAttachmentCompletedDelegate == null)) {
			this.onSubmitAttachmentCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSubmitAttachmentCompleted);
		}
		// Read anew on each call; after SignOut it is null.
		string sessionId = ((PrinoRia.AppDelegate)(UIKit.UIApplication.SharedApplication.Delegate)).gsSysUserToken;
		PrinoRia.AttachmentInfo attachment = new PrinoRia.AttachmentInfo();
		// A fresh id per upload, so the same file sent twice gets two ids.
		attachment.AttachmentId = Guid.NewGuid().ToString();
		attachment.AttachmentName = attachmentName;
		attachment.Base64Data = base64FileString;
		base.InvokeAsync(this.onBeginSubmitAttachmentDelegate, new object[] {
					sessionId,
					pri_Id,
					attachment.AttachmentId,
					attachmentName,
					base64FileString}, this.onEndSubmitAttachmentDelegate, this.onSubmitAttachmentCompletedDelegate, attachment);
	}
}

public class SubmitAttachmentCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
	private object[] results;

	public SubmitAttachmentCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
			base(exception, cancelled, userState) {
		this.results = results;
	}

	/// <summary>
	/// The attachment the server stored; null when it stored nothing.
	/// </summary>
	public PrinoRia.AttachmentInfo Result {
		get {
			base.RaiseExceptionIfNecessary();
			// RaiseExceptionIfNecessary throws on error or cancellation, so results[0] is read
			// only for a call that finished.
			return ((bool)(this.results[0])) ? ((PrinoRia.AttachmentInfo)(this.UserState)) : null;
		}
	}
}
