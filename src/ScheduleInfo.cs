using System.Linq;

namespace PrinoRia
{
	/// <summary>
	/// One calendar slot; the date and both times are raw strings, so ordering or comparing them
	/// needs parsing first.
	/// </summary>
	public class ScheduleInfo 
	{
		public ScheduleInfo ()
		{
		}
		
		/// <summary>
		/// Sets the calendar date.
		/// </summary>
		/// <value>
		/// The calendar date.
		/// </value>
		public string CALENDARDATE { get; set; }
		
		/// <summary>
		/// Sets the time from.
		/// </summary>
		/// <value>
		/// The time from.
		/// </value>
		public string TIMEFROM { get; set; }
	
		/// <summary>
		/// Sets the time to.
		/// </summary>
		/// <value>
		/// The time to.
		/// </value>
		public string TIMETO { get; set; }
	}
}
