using Garnevo.Publisher2.Framework;

namespace Garnevo.Publisher2.ViewModels.Publ_Ref
{
    /// <summary>
    /// The view model of the account view shown in the publication manager; its command bindings
    /// are added with the status bar's (AccountItemsViews.AccountItemsViewModel.PublAccountViewVM).
    /// </summary>
    internal class PublAccountViewVM : CommandBindingHostBase
    {
    }
}
