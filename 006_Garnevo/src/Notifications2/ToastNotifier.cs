using System;
using System.Windows;
using System.ComponentModel;
using System.Windows.Threading;
using System.Windows.Controls;

using App.Expressions;
using Logging;
using Garnevo.Publisher2.Framework;

namespace Notifications2
{
    /// <summary>
    /// View model behind a sliding notice panel that shows a text with an icon and hides itself
    /// after a set time.
    /// </summary>
    class ToastNotifier : CommandBindingHostBase
    {
        private readonly DispatcherTimer _timer;
        public static readonly PropertyChangedEventArgs DisplayFloatPanelArgs;
        private bool _displayFloatPanel;
        public static readonly PropertyChangedEventArgs FloatPanelTextArgs;
        private string _floatPanelText;
        public static readonly PropertyChangedEventArgs FloatPanelIconArgs;
        /// <summary>
        /// The LogLevel value chooses which icon the panel shows with the text.
        /// </summary>
        private LogLevel _floatPanelIcon;

        /// <summary>
        /// Runs once before the type is first used, so these shared event args exist before any
        /// instance can raise a change notification.
        /// </summary>
        static ToastNotifier()
        {
            // Each change notification reuses one args object per property instead of allocating a
            // new one each time. The lambda ties the name to the property, so renaming the
            // property also changes the name the view sees.
            DisplayFloatPanelArgs = NotifyPropertyBase.CreateChangedArgsFor<ToastNotifier>(x => x.DisplayFloatPanel);
            FloatPanelTextArgs = NotifyPropertyBase.CreateChangedArgsFor<ToastNotifier>(x => x.FloatPanelText);
            FloatPanelIconArgs = NotifyPropertyBase.CreateChangedArgsFor<ToastNotifier>(x => x.FloatPanelIcon);
        }

        /// <summary>
        /// Default constructor
        /// </summary>
        public ToastNotifier()
        {
        }

        /// <summary>
        /// Displays a message on the screen in an animated panel.
        /// </summary>
        /// <param name="text">The text to display</param>
        /// <param name="icon">The icon to display with the message, if any</param>
        /// <param name="doubleTime">Flag indicating whether the display time should be double</param>
        public void Show(string text, LogLevel icon, bool doubleTime = false)
        {
        }

        /// <summary>
        /// Closes the sliding display panel
        /// </summary>
        public void Hide()
        {
        }

        /// <summary>
        /// Flag indicating whether to display the awesompanel.
        /// </summary>
        public bool DisplayFloatPanel
        {
            get { return true; }
            set { }
        }

        /// <summary>
        /// The text to be displayed in the panel.
        /// </summary>
        public string FloatPanelText
        {
            get { return null; }
            set { }
        }

        /// <summary>
        /// The icon to be displayed in the panel.
        /// </summary>
        public LogLevel FloatPanelIcon
        {
            get { return default(LogLevel); }
            set { }
        }

        /// <summary>
        /// Hides the awesome panel
        /// </summary>
        private void OnTimerTick(object sender, EventArgs e)
        {
        }
    }
}
