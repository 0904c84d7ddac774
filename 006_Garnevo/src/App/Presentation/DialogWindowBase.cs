using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Input;
using System.ComponentModel;
using System.Linq.Expressions;
using ButtonDialogs;
using ConnectionStates;
using Dialogs3;
using Garnevo.Publisher2.Framework;

namespace App.Presentation
{
    /// <summary>
    /// Base for dialog view models: a view calls BindWindow to route its Loaded, ContentRendered
    /// and Closing events into the overridable hooks below, and closing goes through RequestClose.
    /// </summary>
    internal abstract class DialogWindowBase : CommandBindingHostBase, IDataErrorInfo
    {
        protected ButtonResult m_dialogResult;

        /// <summary>
        /// Registered properties mapped to their last recorded error message, where null means
        /// valid. Keys are compared by reference, so a lookup needs the same
        /// PropertyChangedEventArgs instance that was registered.
        /// </summary>
        private readonly Dictionary<PropertyChangedEventArgs, string> m_propertyDirtyCache = new Dictionary<PropertyChangedEventArgs, string>();

        protected DialogWindowBase()
        {
            CloseCommand = new RoutedCommand();
        }

        /// <summary>
        /// This is the event we must raise to ensure that the window will be closed
        /// </summary>
        public event EventHandler RequestClose = delegate { };
        
        #region properties

        public int Index
        {
            get;
            set;
        }

        public ConnectionState ConnectionState
        {
            get;
            private set;
        }

        /// <summary>
        /// The CloseCommand will be bound to the actual window close button
        /// making the view totally oblivious to what is closing it.
        /// </summary>
        public RoutedCommand CloseCommand
        {
            get;
            protected set;
        }

        public bool IsValid
        {
            get
            {
                // Each read of Error runs validatePropertyOnDemand over every registered property,
                // so this check repeats that whole validation pass.
                return Error == null;
            }
        }

        #endregion //properties

        public override void AddCommandBindings(CommandBindingCollection commandBindings)
        {
            // Executing CloseCommand runs prepareForClosing and then RequestClose; the window's
            // Closing event can still cancel the close afterwards.
            commandBindings.Add(new CommandBinding(CloseCommand, CloseBinding_Executed));
        }

        public void BindWindow(ButtonDialogWindow window)
        {
            window.Loaded += window_Loaded;
            window.ContentRendered += window_ContentRendered;
            window.Closing += window_Closing;
        }

        /// <summary>
        /// Must be given the same window as BindWindow, otherwise the handlers stay attached and
        /// keep this view model reachable from the window.
        /// </summary>
        public void UnbindWindow(ButtonDialogWindow window)
        {
            window.Loaded -= window_Loaded;
            window.ContentRendered -= window_ContentRendered;
            window.Closing -= window_Closing;
        }

        void window_Loaded(object sender, RoutedEventArgs e)
        {
            onWindowLoaded();
        }

        void window_ContentRendered(object sender, EventArgs e)
        {
            onWindowContentRendered();
        }

        /// <summary>
        /// Returns the result chosen in the dialog
        /// </summary>
        public ButtonResult GetDialogResult()
        {
            return m_dialogResult;
        }

        void window_Closing(object sender, CancelEventArgs e)
        {
            // A subclass returning a decision with CanClose false keeps the window open;
            // onClosingCanceled receives that same decision, so its Tag can carry the reason.
            ClosingDecision closingToken = confirmClosing();
            if (closingToken.CanClose == false)
            {
                onClosingCanceled(closingToken);
                e.Cancel = true;
            }
        }

        /// <summary>
        /// This standard function will determine wether the window can close or not
        /// </summary>
        /// <returns></returns>
        protected virtual ClosingDecision confirmClosing()
        {
            return ClosingDecision.Confirm;
        }

        protected virtual void onClosingCanceled(ClosingDecision token)
        { }

        protected virtual void prepareForClosing(ClosingDecision token)
        { }

        /// <summary>
        /// To be overriden to initialize UI or setup things
        /// </summary>
        protected virtual void onWindowLoaded()
        { }

        protected virtual void onWindowContentRendered()
        { }

        /// <summary>
        /// Marks all registered properties as valid again
        /// </summary>
        protected void ResetValidation()
        {
            // Keys are copied with ToList because writing to a dictionary entry while enumerating
            // its live key collection throws.
            foreach (PropertyChangedEventArgs propertyArgs in m_propertyDirtyCache.Keys.ToList())
            {
                m_propertyDirtyCache[propertyArgs] = null;
            }
        }

        /// <summary>
        /// Validates all registered properties in the order they were registered and stops at the first failure
        /// </summary>
        protected bool ValidateAll()
        {
            // Copied keys let ValidateAtOnce write error messages during the loop. Validation
            // stops at the first failure, so later properties keep their previously recorded
            // message.
            foreach (PropertyChangedEventArgs propertyArgs in m_propertyDirtyCache.Keys.ToList())
            {
                if (ValidateAtOnce(propertyArgs) == false)
                {
                    return false;
                }
            }
            return true;
        }

        #region Event handling
        
        void CloseBinding_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            var token = ClosingDecision.Confirm;

            prepareForClosing(token);

            Close();
        }

        /// <summary>
        /// When this method is called the window will close
        /// </summary>
        public void Close()
        {
            RequestClose(this, EventArgs.Empty);
        }
        #endregion //Event handling

        #region Implementation of  IDataErrorInfo
        public string this[string propertyName]
        {
            get
            {
                // WPF binding validation reads this indexer for each bound property; it calls the
                // subclass validator directly and records nothing in the cache.
                string errorMessage = null;

                bool isValid = validatePropertyNow(propertyName, out errorMessage);

                if(isValid == false)
                {
                    return errorMessage;
                }
                else
                {
                    return null;
                }
            }
        }

        public string Error
        {
            get
            {
                List<string> errorMessages = new List<string>();
                // Enumerated live, so a validatePropertyOnDemand override must not register
                // properties or record errors, or enumeration throws.
                foreach(PropertyChangedEventArgs propertyArgs in m_propertyDirtyCache.Keys)
                {
                    bool isValid = validatePropertyOnDemand(propertyArgs, errorMessages);
                    if (isValid == false)
                    {
                        break;
                    }
                }

                // Each message ends with a newline, e.g. two failures "A" and "B" give "A\nB\n".
                // No messages yields null, which IsValid treats as valid.
                if(errorMessages.Count > 0)
                {
                    StringBuilder errorBuilder = new StringBuilder();
                    foreach(string errorMessage in errorMessages)
                    {
                        errorBuilder.AppendLine(errorMessage);
                    }
                    return errorBuilder.ToString();
                }

                return null;
            }
        }
        #endregion //Implementation of  IDataErrorInfo

        #region override methods
        /// <summary>
        /// To be overriden by the derived view model to validate a single property.
        /// This must return true if validation succeeded or false if it failed (with the message in the out parameter)
        /// </summary>
        /// <param name="propertyName"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        protected virtual bool validatePropertyNow(string propertyName, out string errorMessage)
        {
            errorMessage = null;
            return true;
        }

        protected bool ValidateAtOnceExpression<T>(Expression<Func<T>> accessor)
        {
            // Only a plain member access such as () => Name is accepted; any other expression body
            // fails the cast and throws.
            string propertyName = ((MemberExpression)accessor.Body).Member.Name;

            // If the name was never registered, propertyArgs is null here, and ValidateAtOnce then
            // fails on the null key.
            PropertyChangedEventArgs propertyArgs = m_propertyDirtyCache.FirstOrDefault(propertyArg => propertyArg.Key.PropertyName == propertyName).Key;
            return ValidateAtOnce(propertyArgs);
        }

        /// <summary>
        /// Will call the custom validation method and remember its error message.
        /// </summary>
        /// <param name="propertyArgs"></param>
        /// <returns>The exact same result as the custom method. That is True for success and False for Failure</returns>
        protected bool ValidateAtOnce(PropertyChangedEventArgs propertyArgs)
        {
            string errorMessage;
            return ValidateAtOnce(propertyArgs, out errorMessage);
        }

        protected bool ValidateAtOnce(PropertyChangedEventArgs propertyArgs, out string errorMessage)
        {
            bool result = validatePropertyNow(propertyArgs.PropertyName, out errorMessage);
            // Stores the message even on success, so a validator that passes should leave
            // errorMessage null to mark the property valid.
            m_propertyDirtyCache[propertyArgs] = errorMessage;
            return result;
        }

        /// <summary>
        /// To be override 
        /// When the Error property is fetched, this method is called for each of the properties registered with RegisterValidationProperties()
        /// In the order the properties were registered. If one property fails, the following properties are not validated.
        /// </summary>
        /// <param name="propertyArg"></param>
        /// <param name="errorMessages"></param>
        /// <returns></returns>
        protected virtual bool validatePropertyOnDemand(PropertyChangedEventArgs propertyArg, IList<string> errorMessages)
        {
            return true;
        }

        /// <summary>
        /// To be called by a derived class in order to mark the property as being still valid
        /// </summary>
        /// <param name="propertyArgs"></param>
        /// <returns></returns>
        protected bool TrackValidationChain(PropertyChangedEventArgs propertyArgs)
        {
            m_propertyDirtyCache[propertyArgs] = null;

            return true;
        }

        /// <summary>
        /// Gets the error message last recorded for this property
        /// </summary>
        /// <param name="propertyArgs"></param>
        /// <param name="errorMessage"></param>
        /// <returns>True if no error is recorded for the property</returns>
        protected bool TryGetPropertyError(PropertyChangedEventArgs propertyArgs, out string errorMessage)
        {
            // An unregistered property counts as error-free.
            if (m_propertyDirtyCache.TryGetValue(propertyArgs, out errorMessage) == false)
            {
                return true;
            }
            return errorMessage == null;
        }

        protected bool RegisterValidationProperties(params PropertyChangedEventArgs[] propertyArgs)
        {
            // All keys are checked before any is added, so on a duplicate nothing is registered
            // and the call returns false. A duplicate inside the same array is not caught and
            // makes Add throw.
            foreach (PropertyChangedEventArgs propertyArg in propertyArgs)
            {
                if (m_propertyDirtyCache.ContainsKey(propertyArg) == true)
                {
                    return false;
                }
            }
            foreach (PropertyChangedEventArgs propertyArg in propertyArgs)
            {
                m_propertyDirtyCache.Add(propertyArg, null);
            }
            return true;
        }

        protected bool RegisterValidationProperties(IEnumerable<PropertyChangedEventArgs> propertyArgs)
        {
            // The sequence is enumerated twice, so a lazy sequence must produce the same instances
            // both times.
            foreach (PropertyChangedEventArgs propertyArg in propertyArgs)
            {
                if (m_propertyDirtyCache.ContainsKey(propertyArg) == true)
                {
                    return false;
                }
            }
            foreach (PropertyChangedEventArgs propertyArg in propertyArgs)
            {
                m_propertyDirtyCache.Add(propertyArg, null);
            }
            return true;
        }
        #endregion //override methods

        /// <summary>
        /// Result of confirmClosing. Confirm and Cancel are shared instances with no Tag; create a
        /// new instance to attach a Tag.
        /// </summary>
        internal class ClosingDecision
        {
            public static readonly ClosingDecision Confirm = new ClosingDecision(true, null);
            public static readonly ClosingDecision Cancel = new ClosingDecision(false, null);

            public ClosingDecision(bool canClose, object tag = null)
            {
                CanClose = canClose;
                Tag = tag;
            }

            public bool CanClose
            {
                get;
                private set;
            }

            public object Tag
            {
                get;
                private set;
            }

            // What closes the window (ContentServices.ProductEditorWindow asks to save only when the
            // tab or the program closes).
            public enum Actions
            {
                WindowClose,
                TabClose,
                ApplicationClose
            }

            public Actions Action { get; set; }
        }
    }
}
