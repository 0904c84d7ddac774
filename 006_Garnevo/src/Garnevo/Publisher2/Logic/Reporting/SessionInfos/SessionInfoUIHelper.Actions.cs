using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace Garnevo.Publisher2.Logic.Reporting.SessionInfos
{
    /// <summary>
    /// Part of SessionInfoUIHelper (SessionInfoUIHelper.cs): the actions a control stands for, the
    /// comma-separated list of its SessionInfoAction value, each trimmed.
    /// </summary>
    public partial class SessionInfoUIHelper
    {
        private static IEnumerable<string> getAssociatedActions(UIElement control)
        {
            string actions = (string)control.GetValue(SessionInfoActionProperty) ?? string.Empty;
            return actions.Split(',').Select(action => action.Trim()).Where(action => action.Length > 0).ToList();
        }
    }
}
