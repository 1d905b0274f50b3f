using System.Collections.Generic;
using Foundation;
using CoreGraphics;
using UIKit;
using System.Web;

namespace PrinoRia
{
	/// <summary>
	/// Result of a login; IsValid tells whether the login succeeded, and Msg and NeedReason carry
	/// the server's reply text.
	/// </summary>
	public class UserInfo
	{
		public UserInfo ()
		{
		}

		/// <summary>
		/// Sets a value indicating whether this instance is login success.
		/// </summary>
		/// <value>
		/// <c>true</c> if this instance is login success; otherwise, <c>false</c>.
		/// </value>
		public bool IsValid { get; set; }
		/// <summary>
		/// Sets the message.
		/// </summary>
		/// <value>
		/// The message.
		/// </value>
		public string Msg { get; set; }
		/// <summary>
		/// Sets the need reason.
		/// </summary>
		/// <value>
		/// The need reason.
		/// </value>
		public string NeedReason { get; set; }
		/// <summary>
		/// Sets the session identifier.
		/// </summary>
		/// <value>
		/// The session identifier.
		/// </value>
		public string SessionId { get; set; }
		/// <summary>
		/// Sets the user I.
		/// </summary>
		/// <value>
		/// The user I.
		/// </value>
		public string UserID { get; set; }
		/// <summary>
		/// Sets the person I.
		/// </summary>
		/// <value>
		/// The person I.
		/// </value>
		public string PersonID { get; set; }
		/// <summary>
		/// Sets the user account.
		/// </summary>
		/// <value>
		/// The user account.
		/// </value>
		public string UserAccount { get; set; }
		/// <summary>
		/// Sets the user employee I.
		/// </summary>
		/// <value>
		/// The user employee I.
		/// </value>
		public string UserEmployeeID { get; set; }
		/// <summary>
		/// Sets the user chinese name.
		/// </summary>
		/// <value>
		/// The user chinese name.
		/// </value>
		public string UserChineseName { get; set; }
		/// <summary>
		/// Sets the user english name.
		/// </summary>
		/// <value>
		/// The user english name.
		/// </value>
		public string UserEnglishName { get; set; }
		/// <summary>
		/// Sets the user department name.
		/// </summary>
		/// <value>
		/// The user department name.
		/// </value>
		public string UserDepartmentName { get; set; }
		/// <summary>
		/// Sets the user position.
		/// </summary>
		/// <value>
		/// The user position.
		/// </value>
		public string UserPosition { get; set; }

		/// <summary>
		/// Sets the sys para info.
		/// </summary>
		/// <value>
		/// The sys para info.
		/// </value>
		public SysParameter SysParaInfo { get; set; }

		/// <summary>
		/// Sets the module list.
		/// </summary>
		/// <value>
		/// The module list.
		/// </value>
		public IList<Module> ModuleList { get; set; }
		
	}
}
