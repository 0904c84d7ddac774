/*
 * Supplies IDataErrorInfo for view models. Each indexer lookup asks getErrorMessage about one
 * property, stores the answer in Error and raises a change notification. HasValidationErrors and
 * IsConfigured read that stored message, so they reflect only the property validated most
 * recently.
 */
using Garnevo.Publisher2.Framework;
using System.Collections.Generic;
using System.ComponentModel;

namespace ValidatedModels
{
    internal abstract class ValidatedViewModelBase : CommandBindingHostBase, IDataErrorInfo
    {
        private string error;

        public string this[string columnName]
        {
            get
            {
                // Overwrites Error on every lookup, so a property with no error clears a message
                // left by another; by default getErrorMessage returns an empty string.
                this.Error = this.getErrorMessage(columnName);
                return this.Error;
            }
        }

        public string Error
        {
            get
            {
                return this.error;
            }
            private set
            {
                this.error = value;
                base.OnPropertyChanged("Error");
            }
        }

        public bool HasValidationErrors()
        {
            return !string.IsNullOrEmpty(this.Error);
        }

        protected virtual string getErrorMessage(string propertyName)
        {
            return "";
        }

        protected virtual IEnumerable<string> getPropertyNamesForValidation()
        {
            return null;
        }

        protected ValidatedViewModelBase()
        {
        }

        // A provider's settings are complete when its last validation reported no error
        // (CheckoutViewModels.CheckoutViewModel.IsPaypalConfigValid).
        public virtual bool IsConfigured
        {
            get { return string.IsNullOrEmpty(this.Error); }
        }
    }
}
