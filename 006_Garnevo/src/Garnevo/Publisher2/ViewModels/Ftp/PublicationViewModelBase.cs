using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using App.Expressions;
using Garnevo.Publisher2.Logic.Ftp;

namespace Garnevo.Publisher2.ViewModels.Ftp
{
    /// <summary>
    /// A state of a page, by name, with one switch for each of its input fields.
    /// </summary>
    internal class FieldValidationRule
    {
        public FieldValidationRule(string stateName, params bool[] fieldSwitches)
        {
            StateName = stateName;
            FieldSwitches = fieldSwitches;
        }

        public string StateName { get; private set; }

        public bool[] FieldSwitches { get; private set; }
    }

    /// <summary>
    /// Base of the pages of the FTP publishing wizard: the upload model they edit, their states,
    /// and the checks of their fields (ValidateProperty for what is typed, the Collect methods for
    /// what a finished page needs).
    /// </summary>
    internal abstract class PublicationViewModelBase : NotifyPropertyBase
    {
        public const string STATE_RUNNING = "running";
        public const string STATE_DONE = "done";

        public static readonly PropertyChangedEventArgs CanExecuteChangedArgs = new PropertyChangedEventArgs("CanExecute");

        private readonly Dictionary<string, FieldValidationRule> states = new Dictionary<string, FieldValidationRule>();
        private Dictionary<string, object> activatedValues = new Dictionary<string, object>();
        private bool isEnabled = true;
        protected bool isChangingState;

        protected PublicationViewModelBase()
            : this(new FtpInfo(), null)
        {
        }

        protected PublicationViewModelBase(FtpInfo ftpInfo, IHostProject project)
        {
            FtpInfo = ftpInfo;
            Project = project;
        }

        public FtpInfo FtpInfo { get; private set; }

        public FtpInfo ActualModel
        {
            get { return FtpInfo; }
        }

        public IHostProject Project { get; private set; }

        public string Header { get; set; }

        public virtual bool IsDirty { get; set; }

        public bool IsEnabled
        {
            get { return isEnabled; }
            set { SetProperty(ref isEnabled, value); }
        }

        public bool IsInAsyncOperation { get; set; }

        public bool FtpPublicationFinishedSuccessfully { get; set; }

        /// <summary>
        /// Set when the page checks its fields without being asked, to show the outcome.
        /// </summary>
        public bool PassiveValidation { get; set; }

        public string CurrentState { get; private set; }

        protected void AddState(FieldValidationRule rule)
        {
            states[rule.StateName] = rule;
        }

        protected void GoToState(string stateName)
        {
            CurrentState = stateName;
        }

        /// <summary>
        /// Moves to the state and lets the page react to it.
        /// </summary>
        protected void ChangeState(string state)
        {
            isChangingState = true;
            try
            {
                GoToState(state);
                OnPublicationStateChanged(state);
            }
            finally
            {
                isChangingState = false;
            }
        }

        protected void RaisePropertyChanged(PropertyChangedEventArgs args)
        {
            OnPropertyChanged(args);
        }

        protected virtual bool ValidateProperty(string propertyName, out string message)
        {
            message = string.Empty;
            return true;
        }

        protected bool ValidateProperty(PropertyChangedEventArgs property)
        {
            string message;
            return ValidateProperty(property.PropertyName, out message);
        }

        protected virtual bool CollectValidationErrors(PropertyChangedEventArgs property, IList<string> messages)
        {
            return true;
        }

        protected virtual bool CollectPropertyErrors(PropertyChangedEventArgs property, IList<string> messages)
        {
            return true;
        }

        /// <summary>
        /// True when each field passes the checks a finished page needs.
        /// </summary>
        protected bool AllFieldsValid(params PropertyChangedEventArgs[] properties)
        {
            var messages = new List<string>();
            return properties.All(property => CollectValidationErrors(property, messages) && CollectPropertyErrors(property, messages));
        }

        /// <summary>
        /// True when one of the properties differs from its value when the page was activated.
        /// </summary>
        protected bool EvaluatePageProperties(params PropertyChangedEventArgs[] properties)
        {
            return properties.Any(property => !Equals(ReadProperty(property.PropertyName), activatedValues.TryGetValue(property.PropertyName, out object value) ? value : null));
        }

        internal virtual bool Validate()
        {
            return true;
        }

        internal virtual bool CanCheckConnection()
        {
            return false;
        }

        internal virtual void Cancel()
        {
        }

        internal virtual void OnActivated(bool enableInputControls)
        {
            IsEnabled = enableInputControls;
            activatedValues = GetType().GetProperties().Where(p => p.CanRead && p.GetIndexParameters().Length == 0 && p.DeclaringType == GetType())
                .ToDictionary(p => p.Name, p => p.GetValue(this, null));
        }

        internal virtual void Refresh()
        {
        }

        internal virtual bool CheckPageCompleted()
        {
            return Validate();
        }

        internal virtual bool HasChanges()
        {
            return IsDirty;
        }

        internal virtual void SetBusy(bool busy)
        {
        }

        protected virtual void OnPublicationStateChanged(string state)
        {
        }

        private object ReadProperty(string name)
        {
            var property = GetType().GetProperty(name);
            return property == null ? null : property.GetValue(this, null);
        }
    }
}
