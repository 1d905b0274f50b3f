using System;
using System.ServiceModel;

public partial class AppServiceClient {
	private BeginOperationDelegate onBeginGetAttachmentDelegate;

	private EndOperationDelegate onEndGetAttachmentDelegate;

	private System.Threading.SendOrPostCallback onGetAttachmentCompletedDelegate;

	public event System.EventHandler<GetAttachmentCompletedEventArgs> GetAttachmentCompleted;

	private System.IAsyncResult OnBeginGetAttachment(object[] inValues, System.AsyncCallback callback, object asyncState) {
		string sessionId = ((string)(inValues[0]));
		string pri_Id = ((string)(inValues[1]));
		string attachmentId = ((string)(inValues[2]));
		string attachmentName = ((string)(inValues[3]));
		string base64FileString = ((string)(inValues[4]));
		return ((IAppService)(this)).BeginSubmitAttachment(sessionId, pri_Id, attachmentId, attachmentName, base64FileString, callback, asyncState);
	}

	private object[] OnEndGetAttachment(System.IAsyncResult result) {
		bool retVal = ((IAppService)(this)).EndSubmitAttachment(result);
		return new object[] { retVal };
	}

	private void OnGetAttachmentCompleted(object state) {
		if ((this.GetAttachmentCompleted != null)) {
			InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
			this.GetAttachmentCompleted(this, new GetAttachmentCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
		}
	}

	/// <summary>
	/// Uploads the attachment for the form pri_Id under a new attachment id, with the signed-in session.
	/// </summary>
	public void GetAttachmentAsync(string pri_Id, string attachmentName, string base64FileString) {
		if ((this.onBeginGetAttachmentDelegate == null)) {
			this.onBeginGetAttachmentDelegate = new BeginOperationDelegate(this.OnBeginGetAttachment);
		}
		if ((this.onEndGetAttachmentDelegate == null)) {
			this.onEndGetAttachmentDelegate = new EndOperationDelegate(this.OnEndGetAttachment);
		}
		if ((this.onGetAttachmentCompletedDelegate == null)) {
			this.onGetAttachmentCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetAttachmentCompleted);
		}
		string sessionId = ((PrinoRia.AppDelegate)(UIKit.UIApplication.SharedApplication.Delegate)).gsSysUserToken;
		PrinoRia.AttachmentInfo attachment = new PrinoRia.AttachmentInfo();
		attachment.AttachmentId = Guid.NewGuid().ToString();
		attachment.AttachmentName = attachmentName;
		attachment.Base64Data = base64FileString;
		base.InvokeAsync(this.onBeginGetAttachmentDelegate, new object[] {
					sessionId,
					pri_Id,
					attachment.AttachmentId,
					attachmentName,
					base64FileString}, this.onEndGetAttachmentDelegate, this.onGetAttachmentCompletedDelegate, attachment);
	}
}

public class GetAttachmentCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
	private object[] results;

	public GetAttachmentCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
			base(exception, cancelled, userState) {
		this.results = results;
	}

	/// <summary>
	/// The attachment the server stored; null when it stored nothing.
	/// </summary>
	public PrinoRia.AttachmentInfo Result {
		get {
			base.RaiseExceptionIfNecessary();
			return ((bool)(this.results[0])) ? ((PrinoRia.AttachmentInfo)(this.UserState)) : null;
		}
	}
}
