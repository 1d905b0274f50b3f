using Foundation;
using CoreGraphics;
using UIKit;
using System.Web;

namespace PrinoRia
{
	/// <summary>
	/// Record for one app module, with its name held in three languages and its sequence kept as a
	/// string.
	/// </summary>
	public class FunctionModule
	{
		public FunctionModule ()
		{
		}


		/// <summary>
		/// Sets the module identifier.
		/// </summary>
		/// <value>
		/// The module identifier.
		/// </value>
		public string ModuleId { get; set; }
		/// <summary>
		/// Sets the name of the module CN.
		/// </summary>
		/// <value>
		/// The name of the module CN.
		/// </value>
		public string ModuleCNName { get; set; }
		/// <summary>
		/// Sets the name of the module EN.
		/// </summary>
		/// <value>
		/// The name of the module EN.
		/// </value>
		public string ModuleENName { get; set; }
		/// <summary>
		/// Sets the name of the module TW.
		/// </summary>
		/// <value>
		/// The name of the module TW.
		/// </value>
		public string ModuleTWName { get; set; }
		/// <summary>
		/// Sets the module seq.
		/// </summary>
		/// <value>
		/// The module seq.
		/// </value>
		public string ModuleSeq { get; set; }
	}
}
