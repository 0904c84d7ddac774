/*
 * Defines a WPF control that edits a publication's password, domain list and content protection
 * flag as dependency properties. The static constructor registers the three editable properties to
 * bind two-way by default and points them all at one callback. After any of them is replaced, that
 * callback recomputes the derived HasPassword and HasDomains flags from the current Password and
 * DomainsSource. The derived flags have private setters, so outside code can only read them and
 * only the callback writes them. BrowseCommand is created around this control the first time it is
 * read.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using App.Credentials;

namespace PasswordControls
{
    /// <summary>
    /// Control for protecting a publication with a password and domains.
    /// </summary>
    public class PasswordBoxControl : Control
    {
        static PasswordBoxControl()
        {
            // Password starts as an empty string, so HasPassword's default of false already
            // matches it before any callback runs.
            PasswordProperty = DependencyProperty.Register("Password", typeof(string), typeof(PasswordBoxControl), new FrameworkPropertyMetadata(String.Empty, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, PropertyChangedCallback));
            // The callback fires only when a new list is assigned; adding items to the same list
            // in place raises no property change, so HasDomains stays stale until the list is
            // replaced.
            DomainsSourceProperty = DependencyProperty.Register("DomainsSource", typeof(IList<string>), typeof(PasswordBoxControl), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, PropertyChangedCallback));
            // Changing ProtectContent also runs the callback, which only recomputes the two
            // derived flags and leaves ProtectContent itself as it is.
            ProtectContentProperty = DependencyProperty.Register("ProtectContent", typeof(bool), typeof(PasswordBoxControl), new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, PropertyChangedCallback));
            HasPasswordProperty = DependencyProperty.Register("HasPassword", typeof(bool), typeof(PasswordBoxControl), new UIPropertyMetadata(false));
            HasDomainsProperty = DependencyProperty.Register("HasDomains", typeof(bool), typeof(PasswordBoxControl), new UIPropertyMetadata(false));


            // Override default style by overriding default style key here
            DefaultStyleKeyProperty.OverrideMetadata(typeof(PasswordBoxControl), new FrameworkPropertyMetadata(typeof(PasswordBoxControl)));
            
        }
        public static readonly DependencyProperty PasswordProperty;
        public static readonly DependencyProperty DomainsSourceProperty;
        public static readonly DependencyProperty ProtectContentProperty;
        private CredentialsModel _browseCommand;
        private ICommand _clearPasswordCommand;
        /// <summary>
        /// Turns protection off when there is nothing to protect with. A Password of "   " counts
        /// as blank, and a null or empty DomainsSource counts as no domains, so both together set
        /// ProtectContent to false. Any non-blank password or a single domain leaves ProtectContent
        /// unchanged.
        /// </summary>
        private void UnprotectIfNoPasswordOrDomainsAreSet()
        {
            if (String.IsNullOrWhiteSpace(this.Password) && (this.DomainsSource == null || this.DomainsSource.Count == 0))
            {
                this.ProtectContent = false;
            }
        }
        
        /// <summary>
        /// Gets or sets the password.
        /// </summary>
        /// <value>The password.</value>
        public string Password
        {
            get
            {
                return (string)this.GetValue(PasswordBoxControl.PasswordProperty);
            }
            set
            {
                this.SetValue(PasswordBoxControl.PasswordProperty, value);
            }
        }

        public IList<string> DomainsSource
        {
            get
            {
                return (IList<string>)this.GetValue(PasswordBoxControl.DomainsSourceProperty);
            }
            set
            {
                this.SetValue(PasswordBoxControl.DomainsSourceProperty, value);
            }
        }

        public bool ProtectContent
        {
            get
            {
                return (bool)GetValue(PasswordBoxControl.ProtectContentProperty);
            }
            set
            {
                this.SetValue(PasswordBoxControl.ProtectContentProperty, value);
            }
        }

        public static readonly DependencyProperty HasPasswordProperty;
        /// <summary>
        /// Gets a value indicating whether this instance has password.
        /// </summary>
        /// <value><c>true</c> if this instance has password; otherwise, <c>false</c>.</value>
        public bool HasPassword
        {
            get
            {
                return (bool)GetValue(PasswordBoxControl.HasPasswordProperty);
            }
            private set
            {
                SetValue(PasswordBoxControl.HasPasswordProperty, value);
            }
        }

        /// <summary>
        /// The has domains property
        /// </summary>
        public static readonly DependencyProperty HasDomainsProperty;
        /// <summary>
        /// Gets a value indicating whether this instance has domains.
        /// </summary>
        /// <value><c>true</c> if this instance has domains; otherwise, <c>false</c>.</value>
        public bool HasDomains
        {
            get
            {
                return (bool)GetValue(PasswordBoxControl.HasDomainsProperty);
            }
            private set
            {
                SetValue(PasswordBoxControl.HasDomainsProperty, value);
            }
        }
        /// <summary>
        /// Gets the browse command.
        /// </summary>
        /// <value>The browse command.</value>
        public ICommand BrowseCommand
        {
            get
            {
                // The command is built on first read and cached, so every later read returns the
                // same command bound to this control.
                return _browseCommand ?? (_browseCommand = new CredentialsModel(this));
            }
            private set
            {
                _browseCommand = (CredentialsModel)value;
            }
        }

        private static void PropertyChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var control = d as PasswordBoxControl;
            // Whitespace-only passwords count as none: "  " yields false, while "a" yields true.
            control.HasPassword = !String.IsNullOrWhiteSpace(control.Password);
            // A null list and an empty list both give false; a list with one entry gives true.
            control.HasDomains = control.DomainsSource != null && control.DomainsSource.Count > 0;
        }

    }
}
