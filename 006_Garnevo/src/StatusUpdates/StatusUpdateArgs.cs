/*
 * Event data for status updates, holding task statuses and completed tasks keyed by integer.
 */
#region Namespace Using Directives
using System.Collections.Generic;
using Garnevo.Utilities.WebRefs.Publ;
#endregion

namespace StatusUpdates
{
    using System;
    #region Using Directives

    #endregion

    public class StatusUpdateArgs : EventArgs
    {
        public Dictionary<int, TaskStatus> TaskStatuses;
        public Dictionary<int, TaskStatus> CompletedTasks;
        public List<int> TaskIds;
        /// <summary>
        /// Set when reported progress reaches 100 percent.
        /// </summary>
        public bool IsComplete;
    }
}
