/*
 * Page source with a title, a file path, view-toggle metadata and statistic-record pages; TryLoad
 * returns a bool, AddPage takes one record, and Close takes no arguments.
 */
using System.Collections.Generic;
using ViewToggles;
using StatisticsXml;

namespace App.Pages2
{
	internal interface IPageSource
	{
		void Close();
		bool IsAvailable { get; }
		string Title { get; }
		string FilePath { get; }
		IViewToggles Metadata { get; }
		IEnumerable<StatisticRecord> Pages { get; }
		bool TryLoad();
		void AddPage(StatisticRecord page);
	}
}
