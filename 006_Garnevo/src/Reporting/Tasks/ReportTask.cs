/*
 * A log sink that keeps a login and password passed in at construction. Its SinkName reports that
 * changes were made. Its helpers forward actions to setLogState and turn ReportSettings values
 * into status words.
 */
using System.Windows;
using LoggingSinks;

namespace Reporting.Tasks
{
    partial class ReportTask : LogSinkBase
    {
        /// <summary>
        /// An edit counter that starts at zero.
        /// </summary>
        private int subscriptionEdited = 0;

        private readonly string login;
        private readonly string password;

        protected override string SinkName
        {
            get
            {
                return "There were changes made.";
            }
        }

        public ReportTask(string _login, string _password, PublisherDataSchemas.DataSchemaNode _log, ReportSettings _getSessionInfo)
            : base(_log, _getSessionInfo)
        {
            this.login = _login;
            this.password = _password;
        }

        #region Helpers

        /// <summary>
        /// Forwards the action to setLogState. The extra info string is empty unless one is given.
        /// </summary>
        private void setLogAction(App.Threading.DataSchemaNode _action, string _specificInfo = "")
        {
            setLogState(_action, _specificInfo);
        }

        /// <summary>
        /// SUSPENDED, ACTIVE and CANCELLED map to lowercase words. Any other value returns an empty
        /// string.
        /// </summary>
        private string getStatusString(ReportSettings _status)
        {
            switch (_status)
            {
                case ReportSettings.SUSPENDED:
                    return "suspended";
                case ReportSettings.ACTIVE:
                    return "active";
                case ReportSettings.CANCELLED:
                    return "cancelled";
            }
            return "";
        }
        #endregion
    }
}
