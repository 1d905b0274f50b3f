using System;

namespace PrinoRia
{
	/// <summary>
	/// Marked Serializable so that whole branch records can be serialised.
	/// </summary>
	[Serializable]
	public class BranchInfo
	{
		public BranchInfo ()
		{
		}

		/// <summary>
		/// Sets the branch identifier.
		/// </summary>
		/// <value>
		/// The branch identifier.
		/// </value>
		public string BranchId { get; set; }

		/// <summary>
		/// Sets the name of the branch.
		/// </summary>
		/// <value>
		/// The name of the branch.
		/// </value>
		public string BranchName { get; set; }

		/// <summary>
		/// Sets the branch adress.
		/// </summary>
		/// <value>
		/// The branch adress.
		/// </value>
		public string BranchAdress { get; set; }

		/// <summary>
		/// Sets the longitude.
		/// </summary>
		/// <value>
		/// The longitude.
		/// </value>
		public string Longitude { get; set; }

		/// <summary>
		/// Sets the latitude.
		/// </summary>
		/// <value>
		/// The latitude.
		/// </value>
		public string Latitude { get; set; }
		
		/// <summary>
		/// Sets the allowed distance.
		/// </summary>
		/// <value>
		/// The allowed distance.
		/// </value>
		public string AllowedDistance { get; set; }
	
		/// <summary>
		/// Sets the reason identifier.
		/// </summary>
		/// <value>
		/// The reason identifier.
		/// </value>
		public string ReasonId { get; set; }
		
		/// <summary>
		/// Sets the reason.
		/// </summary>
		/// <value>
		/// The reason.
		/// </value>
		public string Reason { get; set; }
	}
}
