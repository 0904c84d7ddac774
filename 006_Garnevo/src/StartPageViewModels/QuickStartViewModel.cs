using App.Expressions;

namespace Garnevo.Publisher2.ViewModels.Main.StartPage.QuickStart
{
    /// <summary>
    /// The view model of the start page's quick-start tab.
    /// </summary>
    internal class QuickStartViewModel : NotifyPropertyBase
    {
    }
}
