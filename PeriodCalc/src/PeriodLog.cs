using System;
using System.Collections.Generic;

namespace PeriodCalc
{
	/// <summary>
	/// The log of the periods the user has entered, stored as XML by the settings class.
	/// </summary>
	public class PeriodLog
	{
		private List<DateTime> startDates = new List<DateTime>();

		public List<DateTime> StartDates
		{
			get
			{
				return this.startDates;
			}
			set
			{
				this.startDates = value;
			}
		}

		/// <summary>
		/// Keeps only the date part of each start, with no date twice, in ascending order.
		/// </summary>
		public void EnforceConsistency()
		{
			List<DateTime> dates = new List<DateTime>();
			foreach (DateTime date in this.startDates)
			{
				if (!dates.Contains(date.Date))
				{
					dates.Add(date.Date);
				}
			}
			dates.Sort();
			this.startDates = dates;
		}
	}
}
