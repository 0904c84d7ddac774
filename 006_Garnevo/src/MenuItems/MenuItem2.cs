/*
 * Base menu entry holding a header, command, icon, header text, subtitle and enabled and visible
 * flags, all set from the constructor and replaceable afterwards. Some values are exposed as
 * properties and others through Get/Set method pairs. The static constructor builds the shared
 * change-notification arguments for Header and IsEnabled once for the type.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows.Input;
using App.Expressions;
using Garnevo.Publisher2.Framework;

namespace MenuItems
{
    internal class MenuItem2 : CommandBindingHostBase
    {
        public static readonly PropertyChangedEventArgs HeaderChangedArgs;

        public static readonly PropertyChangedEventArgs IsEnabledChangedArgs;

        private bool _isEnabled;

        private string _name;

        private ObservableCollection<MenuItem2> _children;

        private string _header;

        private ICommand _command;

        private Uri _iconUri;

        private string _headerText;

        private string _subtitle;

        /// <summary>
        /// Separate from _isEnabled: GetIsEnabled and SetIsEnabled read and write this flag, which
        /// the constructor never sets, so it stays false until SetIsEnabled is called, whatever
        /// isEnabled was passed.
        /// </summary>
        private bool _isItemEnabled;

        private bool _isVisible;

        static MenuItem2()
        {
            // Built once here so every instance can reuse the same event arguments rather than
            // creating them for each change.
            HeaderChangedArgs = NotifyPropertyBase.CreateChangedArgsFor<MenuItem2>(x => x.Header);
            IsEnabledChangedArgs = NotifyPropertyBase.CreateChangedArgsFor<MenuItem2>(x => x.IsEnabled);
        }

        public MenuItem2(
            string header,
            ICommand command,
            Uri iconUri,
            string headerText,
            string subtitle,
            bool isEnabled = true,
            bool isVisible = true)
        {
            _header = header;
            _command = command;
            _iconUri = iconUri;
            _headerText = headerText;
            _subtitle = subtitle;
            // The isEnabled argument lands in the field behind the IsEnabled property, not in the
            // one GetIsEnabled returns.
            _isEnabled = isEnabled;
            _isVisible = isVisible;
        }

        public string Header
        {
            get { return _header; }
            set { _header = value; }
        }

        public bool IsEnabled
        {
            get { return _isEnabled; }
            set { _isEnabled = value; }
        }

        public ICommand Command
        {
            get { return _command; }
            set { _command = value; }
        }

        public Uri IconUri
        {
            get { return _iconUri; }
            set { _iconUri = value; }
        }

        public string GetHeaderText()
        {
            return _headerText;
        }

        public void SetHeaderText(string value)
        {
            _headerText = value;
        }

        public string GetSubtitle()
        {
            return _subtitle;
        }

        public void SetSubtitle(string value)
        {
            _subtitle = value;
        }

        public bool GetIsEnabled()
        {
            return _isItemEnabled;
        }

        public void SetIsEnabled(bool value)
        {
            _isItemEnabled = value;
        }

        /// <summary>
        /// Returns the isVisible constructor argument, true by default, until SetIsVisible changes
        /// it.
        /// </summary>
        public bool GetIsVisible()
        {
            return _isVisible;
        }

        public void SetIsVisible(bool value)
        {
            _isVisible = value;
        }
    }
}
