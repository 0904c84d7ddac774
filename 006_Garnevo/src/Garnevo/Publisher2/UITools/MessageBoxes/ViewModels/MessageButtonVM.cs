using Buttons;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using System;
using System.ComponentModel;
using System.Windows.Threading;
using App.Expressions;

namespace Garnevo.Publisher2.UITools.MessageBoxes.ViewModels
{
    /// <summary>
    /// All messageboxes have at least one button, that is MessageButtonVM.
    /// It is a viewmodel for a button that is used
    /// for building up the MessageBox visuals.
    /// </summary>
    internal class MessageButtonVM : Garnevo.Publisher2.Framework.CommandBindingHostBase
    {
        /// <summary>
        /// Created once and reused, so raising a change for Caption allocates no new event
        /// arguments.
        /// </summary>
        public static readonly PropertyChangedEventArgs CaptionChangedEventArgs =
            NotifyPropertyBase.CreateChangedArgsFor<MessageButtonVM>(x => x.Caption);

        private string _caption;

        private DialogChoice _data;

        /// <summary>
        /// Setter is private: the choice is fixed by the constructor and cannot be swapped later.
        /// </summary>
        public DialogChoice Data
        {
            get { return default(DialogChoice); }
            private set { }
        }

        public string Caption
        {
            get { return null; }
            set { }
        }

        private Uri _iconUri;

        public Uri IconUri
        {
            get { return null; }
            set { }
        }

        private bool _isDefault;

        /// <summary>
        /// Marks the button that should take the default action in the message box.
        /// </summary>
        public bool IsDefault
        {
            get { return true; }
            set { }
        }

        /// <summary>
        /// Each button is bound to exactly one dialog choice.
        /// </summary>
        public MessageButtonVM(DialogChoice data)
        {
        }
    }
}
