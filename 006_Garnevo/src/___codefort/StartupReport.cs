/*
 * Builds a startup report entry made of Info-level properties that describe the running
 * environment. It records the edition name, the product version, the ComputerInfo result and the
 * AppPaths description. It adds an OS description formatted with one of two labels chosen by
 * PlatformInfo.Check. It adds the measured sizes of the data and application folders, each passed
 * through FormatSize. Last, it adds the startup arguments joined into one string.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace ___codefort
{
    internal class StartupReport : ReportEntryBase
    {
        #region Constructors
        public StartupReport(IEnumerable<string> startupArgs)
        {
            AddProperty(StringDecoder.Decode("~OO\u001Fz[VKVPQ"), Garnevo.Publisher2.Globals.EditionName, LogLevel.Info);
            AddProperty(StringDecoder.Decode(""), Garnevo.Publisher2.Globals.ProductVersion.ToString(), LogLevel.Info);
            AddProperty(StringDecoder.Decode("|PROJKZM\u001Fq^RZ"), ComputerInfo.Read(ComputerInfo.ReadTarget), LogLevel.Info);
            AddProperty(StringDecoder.Decode(""), AppPaths.Description, LogLevel.Info);
            // The OS text goes through PropertyNameHelper before formatting, and the ternary picks
            // one of two decoded labels by the platform check.
            AddProperty(StringDecoder.Decode(""), MessageFormatter.Format(StringDecoder.Decode(""), PropertyNameHelper.Convert(OsInfo.Read(OsInfo.ReadTarget), PropertyNameHelper.ConvertTarget), PlatformInfo.Check(PlatformInfo.CheckTarget) ? StringDecoder.Decode("G\t\u000B") : StringDecoder.Decode("G\u0007\t"), MessageFormatter.FormatTarget), LogLevel.Info);
            AddProperty(StringDecoder.Decode(""), ReportEntryBase.FormatSize(DiskInfo.Measure(AppPaths.DataFolderPath, DiskInfo.MeasureTarget)), LogLevel.Info);
            AddProperty(StringDecoder.Decode("~I^VS^]SZ\u001FOWFLV\\^S\u001FRZRPMF"), ReportEntryBase.FormatSize(DiskInfo.Measure(AppPaths.ApplicationFolderPath, DiskInfo.MeasureTarget)), LogLevel.Info);
            StringBuilder sb = StringBuilderFactory.Create(StringBuilderFactory.CreateTarget);
            // A null startupArgs throws at the start of the loop. An empty sequence yields an
            // empty joined string.
            foreach (string startupArg in startupArgs)
            {
                // A separator is added only once the builder holds text. For example, a, b, c
                // becomes a, separator, b, separator, c, while "" followed by "x" gives "x" with
                // no leading separator.
                if (CaretHelper.GetLength(sb, CaretHelper.LengthTarget) > 0)
                    StringBuilderAppender.Append(sb, StringDecoder.Decode("\u001F"), StringBuilderAppender.AppendTarget);
                StringBuilderAppender.Append(sb, startupArg, StringBuilderAppender.AppendTarget);
            }
            AddProperty(StringDecoder.Decode(""), sb.ToString(), LogLevel.Info);
        }
        #endregion
    }
}
