/*
 * A view with command bindings that switches to a navigation page session and returns a bool.
 */
using System.Windows.Input;
using PageNavigation;

namespace ViewSwitching
{
    internal interface ISwitchableView
    {
        CommandBindingCollection CommandBindings { get; }

        bool Switch(NavigationService.PageSession session);
    }
}
