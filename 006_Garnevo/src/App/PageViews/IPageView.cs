/*
 * Refreshable page view holding a busy flag, a typed-item state, navigation and intro toggles, and
 * three settable WPF commands; it also takes command bindings and shows messages. State has a
 * setter, and SetState also takes an ITypedItem.
 */
using Display;
using Logging;

namespace App.PageViews
{
    internal interface IPageView : global::Lifecycle.IRefreshable
    {
        bool IsBusy();
        void SetBusy(bool value);
        ITypedItem State { get; set; }
        bool ShowNavigation { get; set; }
        bool ShowPublIntro { get; set; }
        bool DoNotShowPublIntroNextTime { get; set; }
        void SetState(ITypedItem item);
        void AddCommandBindings(System.Windows.Input.CommandBindingCollection bindings);
        /// <summary>
        /// Omitting icon passes default(LogLevel), that enum's zero value.
        /// </summary>
        void ShowMessage(string message, LogLevel icon = default(LogLevel));
        System.Windows.Input.ICommand OpenUpgradeCenterCommand { get; set; }
        System.Windows.Input.ICommand StartCommand { get; set; }
        System.Windows.Input.ICommand CloseIntroCommand { get; set; }
    }
}
