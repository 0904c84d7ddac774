/*
 * Wraps a RequestLogEntry with an optional timestamp and derives display strings for date, time
 * and elapsed time from it. The constructor sets no timestamp, so each string stays null until
 * SetTimestamp is given a value.
 */
using App.Expressions;
using Garnevo.Publisher2.Framework;
using RequestLogs;
using System;
using System.ComponentModel;

namespace LogModels
{
	class LogEntry2 : CommandBindingHostBase
	{
		/// <summary>
		/// Cached change arguments for the Time property.
		/// </summary>
		public static readonly PropertyChangedEventArgs TimeChangedEventArgs = NotifyPropertyBase.CreateChangedArgsFor<LogEntry2>(i => i.Time);


		public LogEntry2(RequestLogEntry item)
		{
			this.Item = item;
		}

		public RequestLogEntry Item { get; private set; }

		private DateTime? Time1;
		public DateTime? GetTimestamp()
		{
			return this.Time1;
		}

		public void SetTimestamp(DateTime? value)
		{
			this.Time1 = value;
		}

		public string Date
		{
			get { return this.GetTimestamp() != null ? GetTimestamp().ToDateString() : null; }
		}

		public string Method
		{
			// Computed afresh on each read as now minus the timestamp, so a timestamp of 10:00:00
			// read at 10:00:05 gives "00:00:05".
			get { return this.GetTimestamp() != null ? (DateTime.Now - GetTimestamp().Value).ToString() : null; }
		}

		public string Time
		{
			get { return this.GetTimestamp() != null ? GetTimestamp().ToTimeString() : null; }
		}
	}
}
