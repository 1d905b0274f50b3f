using UIKit;

namespace PrinoRia
{
	/// <summary>
	/// Delegate of the form history's web view, made for a form type and the system parameters.
	/// </summary>
	public class PrintFormController : UIWebViewDelegate
	{
		readonly string crntFormType;
		readonly SysParameter sysPara;

		public PrintFormController (string crntFormType, SysParameter sysPara)
		{
			this.crntFormType = crntFormType;
			this.sysPara = sysPara;
		}
	}
}
