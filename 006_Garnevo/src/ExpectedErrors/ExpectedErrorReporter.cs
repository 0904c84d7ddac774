/*
 * Book page handler for expected errors that keeps one section, a text value and a change
 * callback, and exposes a token tied to its type.
 */
using System;
using BookPages;
using Garnevo.Utilities.Reporting.ErrorProcessing;

namespace ExpectedErrors
{
	internal class ExpectedErrorReporter : BookPageHandlerBase
	{
		protected override string GetTitle()
		{
			return null;
		}

		protected override int? GetPageIndex()
		{
			return null;
		}

		protected override void Load()
		{
		}

		protected override void Refresh()
		{
		}

		/// <summary>
		/// A static constructor runs once before the type is first used, so ExpectedToken is
		/// created a single time and shared by all instances.
		/// </summary>
		static ExpectedErrorReporter()
		{
			ExpectedErrorReporter.ExpectedToken = ExpectedErrorToken.CreateToken<ExpectedErrorReporter>();
		}

		public static readonly ExpectedErrorToken ExpectedToken;

		private readonly BookSection section;

		private readonly Action changed;

		private readonly string text;
	}
}
