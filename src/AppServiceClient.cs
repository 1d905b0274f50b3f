using System;
using System.ServiceModel;

[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
[System.ServiceModel.ServiceContractAttribute(ConfigurationName = "IAppService")]
public interface IAppService {
	[System.ServiceModel.OperationContractAttribute(AsyncPattern = true, Action = "http://tempuri.org/IAppService/GetFunctionModuleList", ReplyAction = "http://tempuri.org/IAppService/GetFunctionModuleListResponse")]
	System.IAsyncResult BeginGetFunctionModuleList(System.AsyncCallback callback, object asyncState);
	string EndGetFunctionModuleList(System.IAsyncResult result);

	[System.ServiceModel.OperationContractAttribute(AsyncPattern = true, Action = "http://tempuri.org/IAppService/ValidateUser", ReplyAction = "http://tempuri.org/IAppService/ValidateUserResponse")]
	System.IAsyncResult BeginValidateUser(string LoginAccount, string Password, string SimCardNum, string MobileID, string PhoneModel, string PhoneSystemVersion, string appVersion, System.AsyncCallback callback, object asyncState);
	string EndValidateUser(System.IAsyncResult result);

	[System.ServiceModel.OperationContractAttribute(AsyncPattern = true, Action = "http://tempuri.org/IAppService/SubmitPhoneChangedReuqest", ReplyAction = "http://tempuri.org/IAppService/SubmitPhoneChangedReuqestResponse")]
	System.IAsyncResult BeginSubmitPhoneChangedReuqest(string sessionId, string simCardNum, string mobileId, string phoneModel, string phoneSysVersion, string changeReason, System.AsyncCallback callback, object asyncState);
	bool EndSubmitPhoneChangedReuqest(System.IAsyncResult result);

	[System.ServiceModel.OperationContractAttribute(AsyncPattern = true, Action = "http://tempuri.org/IAppService/CheckMobileInfoIsMatched", ReplyAction = "http://tempuri.org/IAppService/CheckMobileInfoIsMatchedResponse")]
	System.IAsyncResult BeginCheckMobileInfoIsMatched(string mobileID, string simID, string loginName, System.AsyncCallback callback, object asyncState);
	bool EndCheckMobileInfoIsMatched(System.IAsyncResult result);

	[System.ServiceModel.OperationContractAttribute(AsyncPattern = true, Action = "http://tempuri.org/IAppService/SetUserPassword", ReplyAction = "http://tempuri.org/IAppService/SetUserPasswordResponse")]
	System.IAsyncResult BeginSetUserPassword(string mobileID, string simID, string password, string loginname, System.AsyncCallback callback, object asyncState);
	bool EndSetUserPassword(System.IAsyncResult result);

	[System.ServiceModel.OperationContractAttribute(AsyncPattern = true, Action = "http://tempuri.org/IAppService/GetRemindEmployeeWorkDateList", ReplyAction = "http://tempuri.org/IAppService/GetRemindEmployeeWorkDateListResponse")]
	System.IAsyncResult BeginGetRemindEmployeeWorkDateList(string sessionId, System.AsyncCallback callback, object asyncState);
	string EndGetRemindEmployeeWorkDateList(System.IAsyncResult result);

	[System.ServiceModel.OperationContractAttribute(AsyncPattern = true, Action = "http://tempuri.org/IAppService/CollectEmployeeInfoForPunch", ReplyAction = "http://tempuri.org/IAppService/CollectEmployeeInfoForPunchResponse")]
	System.IAsyncResult BeginCollectEmployeeInfoForPunch(string empId, string empName, string opType, System.AsyncCallback callback, object asyncState);
	void EndCollectEmployeeInfoForPunch(System.IAsyncResult result);

	[System.ServiceModel.OperationContractAttribute(AsyncPattern = true, Action = "http://tempuri.org/IAppService/SubmitEmployeeLBSInfo", ReplyAction = "http://tempuri.org/IAppService/SubmitEmployeeLBSInfoResponse")]
	System.IAsyncResult BeginSubmitEmployeeLBSInfo(string sessionId, string branchId, string punchDateTime, string longitude, string latitude, System.AsyncCallback callback, object asyncState);
	string EndSubmitEmployeeLBSInfo(System.IAsyncResult result);

	[System.ServiceModel.OperationContractAttribute(AsyncPattern = true, Action = "http://tempuri.org/IAppService/GetAttachment", ReplyAction = "http://tempuri.org/IAppService/GetAttachmentResponse")]
	System.IAsyncResult BeginGetAttachment(string attachId, System.AsyncCallback callback, object asyncState);
	string EndGetAttachment(System.IAsyncResult result);

	[System.ServiceModel.OperationContractAttribute(AsyncPattern = true, Action = "http://tempuri.org/IAppService/SubmitAttachment", ReplyAction = "http://tempuri.org/IAppService/SubmitAttachmentResponse")]
	System.IAsyncResult BeginSubmitAttachment(string sessionId, string pri_Id, string attachmentId, string attachmentName, string base64FileString, System.AsyncCallback callback, object asyncState);
	bool EndSubmitAttachment(System.IAsyncResult result);

	[System.ServiceModel.OperationContractAttribute(AsyncPattern = true, Action = "http://tempuri.org/IAppService/UplaodEmployeeHeadImage", ReplyAction = "http://tempuri.org/IAppService/UplaodEmployeeHeadImageResponse")]
	System.IAsyncResult BeginUplaodEmployeeHeadImage(string personId, string base64Data, System.AsyncCallback callback, object asyncState);
	bool EndUplaodEmployeeHeadImage(System.IAsyncResult result);

	[System.ServiceModel.OperationContractAttribute(AsyncPattern = true, Action = "http://tempuri.org/IAppService/GetEmployeeHeadImage", ReplyAction = "http://tempuri.org/IAppService/GetEmployeeHeadImageResponse")]
	System.IAsyncResult BeginGetEmployeeHeadImage(string personId, System.AsyncCallback callback, object asyncState);
	string EndGetEmployeeHeadImage(System.IAsyncResult result);
}

namespace PrinoRia {
	public static class FormType
	{
		public const string LEAVE = "L";
		public const string OVERTIME = "O";
		public const string MISSEDPUNCH = "MP";
		public const string LATEANDEARLY = "LE";
		public const string APPEAL = "Appeal";
		public const string EXCEPTION = "Exception";
	}
}

[System.Diagnostics.DebuggerStepThroughAttribute]
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
public partial class AppServiceClient : System.ServiceModel.ClientBase<IAppService>, IAppService {
	public AppServiceClient() : base(new System.ServiceModel.BasicHttpBinding(), new System.ServiceModel.EndpointAddress(string.Format("http://{0}:{1}/AppService.svc", PrinoRia.ConstantData.reqHost, PrinoRia.ConstantData.reqPort))) {
	}

	public AppServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : base(binding, remoteAddress) {
	}

	System.IAsyncResult IAppService.BeginGetFunctionModuleList(System.AsyncCallback callback, object asyncState) {
		return base.Channel.BeginGetFunctionModuleList(callback, asyncState);
	}

	string IAppService.EndGetFunctionModuleList(System.IAsyncResult result) {
		return base.Channel.EndGetFunctionModuleList(result);
	}

	System.IAsyncResult IAppService.BeginValidateUser(string LoginAccount, string Password, string SimCardNum, string MobileID, string PhoneModel, string PhoneSystemVersion, string appVersion, System.AsyncCallback callback, object asyncState) {
		return base.Channel.BeginValidateUser(LoginAccount, Password, SimCardNum, MobileID, PhoneModel, PhoneSystemVersion, appVersion, callback, asyncState);
	}

	string IAppService.EndValidateUser(System.IAsyncResult result) {
		return base.Channel.EndValidateUser(result);
	}

	System.IAsyncResult IAppService.BeginSubmitPhoneChangedReuqest(string sessionId, string simCardNum, string mobileId, string phoneModel, string phoneSysVersion, string changeReason, System.AsyncCallback callback, object asyncState) {
		return base.Channel.BeginSubmitPhoneChangedReuqest(sessionId, simCardNum, mobileId, phoneModel, phoneSysVersion, changeReason, callback, asyncState);
	}

	bool IAppService.EndSubmitPhoneChangedReuqest(System.IAsyncResult result) {
		return base.Channel.EndSubmitPhoneChangedReuqest(result);
	}

	System.IAsyncResult IAppService.BeginCheckMobileInfoIsMatched(string mobileID, string simID, string loginName, System.AsyncCallback callback, object asyncState) {
		return base.Channel.BeginCheckMobileInfoIsMatched(mobileID, simID, loginName, callback, asyncState);
	}

	bool IAppService.EndCheckMobileInfoIsMatched(System.IAsyncResult result) {
		return base.Channel.EndCheckMobileInfoIsMatched(result);
	}

	System.IAsyncResult IAppService.BeginSetUserPassword(string mobileID, string simID, string password, string loginname, System.AsyncCallback callback, object asyncState) {
		return base.Channel.BeginSetUserPassword(mobileID, simID, password, loginname, callback, asyncState);
	}

	bool IAppService.EndSetUserPassword(System.IAsyncResult result) {
		return base.Channel.EndSetUserPassword(result);
	}

	System.IAsyncResult IAppService.BeginGetRemindEmployeeWorkDateList(string sessionId, System.AsyncCallback callback, object asyncState) {
		return base.Channel.BeginGetRemindEmployeeWorkDateList(sessionId, callback, asyncState);
	}

	string IAppService.EndGetRemindEmployeeWorkDateList(System.IAsyncResult result) {
		return base.Channel.EndGetRemindEmployeeWorkDateList(result);
	}

	System.IAsyncResult IAppService.BeginCollectEmployeeInfoForPunch(string empId, string empName, string opType, System.AsyncCallback callback, object asyncState) {
		return base.Channel.BeginCollectEmployeeInfoForPunch(empId, empName, opType, callback, asyncState);
	}

	void IAppService.EndCollectEmployeeInfoForPunch(System.IAsyncResult result) {
		base.Channel.EndCollectEmployeeInfoForPunch(result);
	}

	System.IAsyncResult IAppService.BeginSubmitEmployeeLBSInfo(string sessionId, string branchId, string punchDateTime, string longitude, string latitude, System.AsyncCallback callback, object asyncState) {
		return base.Channel.BeginSubmitEmployeeLBSInfo(sessionId, branchId, punchDateTime, longitude, latitude, callback, asyncState);
	}

	string IAppService.EndSubmitEmployeeLBSInfo(System.IAsyncResult result) {
		return base.Channel.EndSubmitEmployeeLBSInfo(result);
	}

	System.IAsyncResult IAppService.BeginGetAttachment(string attachId, System.AsyncCallback callback, object asyncState) {
		return base.Channel.BeginGetAttachment(attachId, callback, asyncState);
	}

	string IAppService.EndGetAttachment(System.IAsyncResult result) {
		return base.Channel.EndGetAttachment(result);
	}

	System.IAsyncResult IAppService.BeginSubmitAttachment(string sessionId, string pri_Id, string attachmentId, string attachmentName, string base64FileString, System.AsyncCallback callback, object asyncState) {
		return base.Channel.BeginSubmitAttachment(sessionId, pri_Id, attachmentId, attachmentName, base64FileString, callback, asyncState);
	}

	bool IAppService.EndSubmitAttachment(System.IAsyncResult result) {
		return base.Channel.EndSubmitAttachment(result);
	}

	System.IAsyncResult IAppService.BeginUplaodEmployeeHeadImage(string personId, string base64Data, System.AsyncCallback callback, object asyncState) {
		return base.Channel.BeginUplaodEmployeeHeadImage(personId, base64Data, callback, asyncState);
	}

	bool IAppService.EndUplaodEmployeeHeadImage(System.IAsyncResult result) {
		return base.Channel.EndUplaodEmployeeHeadImage(result);
	}

	System.IAsyncResult IAppService.BeginGetEmployeeHeadImage(string personId, System.AsyncCallback callback, object asyncState) {
		return base.Channel.BeginGetEmployeeHeadImage(personId, callback, asyncState);
	}

	string IAppService.EndGetEmployeeHeadImage(System.IAsyncResult result) {
		return base.Channel.EndGetEmployeeHeadImage(result);
	}

	protected override IAppService CreateChannel() {
		return new AppServiceClientChannel(this);
	}

	private class AppServiceClientChannel : System.ServiceModel.ClientBase<IAppService>.ChannelBase<IAppService>, IAppService {
		public AppServiceClientChannel(System.ServiceModel.ClientBase<IAppService> client) : base(client) {
		}

		public System.IAsyncResult BeginGetFunctionModuleList(System.AsyncCallback callback, object asyncState) {
			object[] _args = new object[0];
			return base.BeginInvoke("GetFunctionModuleList", _args, callback, asyncState);
		}

		public string EndGetFunctionModuleList(System.IAsyncResult result) {
			object[] _args = new object[0];
			return (string)base.EndInvoke("GetFunctionModuleList", _args, result);
		}

		public System.IAsyncResult BeginValidateUser(string LoginAccount, string Password, string SimCardNum, string MobileID, string PhoneModel, string PhoneSystemVersion, string appVersion, System.AsyncCallback callback, object asyncState) {
			object[] _args = new object[] { LoginAccount, Password, SimCardNum, MobileID, PhoneModel, PhoneSystemVersion, appVersion };
			return base.BeginInvoke("ValidateUser", _args, callback, asyncState);
		}

		public string EndValidateUser(System.IAsyncResult result) {
			object[] _args = new object[0];
			return (string)base.EndInvoke("ValidateUser", _args, result);
		}

		public System.IAsyncResult BeginSubmitPhoneChangedReuqest(string sessionId, string simCardNum, string mobileId, string phoneModel, string phoneSysVersion, string changeReason, System.AsyncCallback callback, object asyncState) {
			object[] _args = new object[] { sessionId, simCardNum, mobileId, phoneModel, phoneSysVersion, changeReason };
			return base.BeginInvoke("SubmitPhoneChangedReuqest", _args, callback, asyncState);
		}

		public bool EndSubmitPhoneChangedReuqest(System.IAsyncResult result) {
			object[] _args = new object[0];
			return (bool)base.EndInvoke("SubmitPhoneChangedReuqest", _args, result);
		}

		public System.IAsyncResult BeginCheckMobileInfoIsMatched(string mobileID, string simID, string loginName, System.AsyncCallback callback, object asyncState) {
			object[] _args = new object[] { mobileID, simID, loginName };
			return base.BeginInvoke("CheckMobileInfoIsMatched", _args, callback, asyncState);
		}

		public bool EndCheckMobileInfoIsMatched(System.IAsyncResult result) {
			object[] _args = new object[0];
			return (bool)base.EndInvoke("CheckMobileInfoIsMatched", _args, result);
		}

		public System.IAsyncResult BeginSetUserPassword(string mobileID, string simID, string password, string loginname, System.AsyncCallback callback, object asyncState) {
			object[] _args = new object[] { mobileID, simID, password, loginname };
			return base.BeginInvoke("SetUserPassword", _args, callback, asyncState);
		}

		public bool EndSetUserPassword(System.IAsyncResult result) {
			object[] _args = new object[0];
			return (bool)base.EndInvoke("SetUserPassword", _args, result);
		}

		public System.IAsyncResult BeginGetRemindEmployeeWorkDateList(string sessionId, System.AsyncCallback callback, object asyncState) {
			object[] _args = new object[] { sessionId };
			return base.BeginInvoke("GetRemindEmployeeWorkDateList", _args, callback, asyncState);
		}

		public string EndGetRemindEmployeeWorkDateList(System.IAsyncResult result) {
			object[] _args = new object[0];
			return (string)base.EndInvoke("GetRemindEmployeeWorkDateList", _args, result);
		}

		public System.IAsyncResult BeginCollectEmployeeInfoForPunch(string empId, string empName, string opType, System.AsyncCallback callback, object asyncState) {
			object[] _args = new object[] { empId, empName, opType };
			return base.BeginInvoke("CollectEmployeeInfoForPunch", _args, callback, asyncState);
		}

		public void EndCollectEmployeeInfoForPunch(System.IAsyncResult result) {
			object[] _args = new object[0];
			base.EndInvoke("CollectEmployeeInfoForPunch", _args, result);
		}

		public System.IAsyncResult BeginSubmitEmployeeLBSInfo(string sessionId, string branchId, string punchDateTime, string longitude, string latitude, System.AsyncCallback callback, object asyncState) {
			object[] _args = new object[] { sessionId, branchId, punchDateTime, longitude, latitude };
			return base.BeginInvoke("SubmitEmployeeLBSInfo", _args, callback, asyncState);
		}

		public string EndSubmitEmployeeLBSInfo(System.IAsyncResult result) {
			object[] _args = new object[0];
			return (string)base.EndInvoke("SubmitEmployeeLBSInfo", _args, result);
		}

		public System.IAsyncResult BeginGetAttachment(string attachId, System.AsyncCallback callback, object asyncState) {
			object[] _args = new object[] { attachId };
			return base.BeginInvoke("GetAttachment", _args, callback, asyncState);
		}

		public string EndGetAttachment(System.IAsyncResult result) {
			object[] _args = new object[0];
			return (string)base.EndInvoke("GetAttachment", _args, result);
		}

		public System.IAsyncResult BeginSubmitAttachment(string sessionId, string pri_Id, string attachmentId, string attachmentName, string base64FileString, System.AsyncCallback callback, object asyncState) {
			object[] _args = new object[] { sessionId, pri_Id, attachmentId, attachmentName, base64FileString };
			return base.BeginInvoke("SubmitAttachment", _args, callback, asyncState);
		}

		public bool EndSubmitAttachment(System.IAsyncResult result) {
			object[] _args = new object[0];
			return (bool)base.EndInvoke("SubmitAttachment", _args, result);
		}

		public System.IAsyncResult BeginUplaodEmployeeHeadImage(string personId, string base64Data, System.AsyncCallback callback, object asyncState) {
			object[] _args = new object[] { personId, base64Data };
			return base.BeginInvoke("UplaodEmployeeHeadImage", _args, callback, asyncState);
		}

		public bool EndUplaodEmployeeHeadImage(System.IAsyncResult result) {
			object[] _args = new object[0];
			return (bool)base.EndInvoke("UplaodEmployeeHeadImage", _args, result);
		}

		public System.IAsyncResult BeginGetEmployeeHeadImage(string personId, System.AsyncCallback callback, object asyncState) {
			object[] _args = new object[] { personId };
			return base.BeginInvoke("GetEmployeeHeadImage", _args, callback, asyncState);
		}

		public string EndGetEmployeeHeadImage(System.IAsyncResult result) {
			object[] _args = new object[0];
			return (string)base.EndInvoke("GetEmployeeHeadImage", _args, result);
		}
	}
}
