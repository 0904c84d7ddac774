/*
 * A log sink whose SinkName is a confirmation question about subscriber authentication. Create
 * builds one from a log string alone, with the session-info argument left empty.
 */
using System;
using LoggingSinks;

namespace Reporting.Items
{
    class ReportItem : LogSinkBase
    {
        public ReportItem(string _log, string _getSessionInfo = ""): base(_log, _getSessionInfo)
        {
        }

        public static ReportItem Create(string _log)
        {
            return new ReportItem(_log);
        }

        protected override string SinkName
        {
            get
            {
                return "Some products requestd by subscribers: authentication may did not work correctly." + Environment.NewLine
                       + "Do you still want to do it ?";
            }
        }

    }
}
