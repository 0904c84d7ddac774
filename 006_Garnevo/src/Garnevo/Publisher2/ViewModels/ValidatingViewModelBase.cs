using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using App.Presentation;
using ___codefort;

namespace Garnevo.Publisher2.ViewModels
{
    /// <summary>
    /// A dialog view model (DialogWindowBase) whose properties are validated by name: the window's
    /// bindings ask ValidateFolderPath, a save asks IsValid of the properties it stores, and Result
    /// tells the opener which button closed the dialog.
    /// </summary>
    internal abstract class ValidatingViewModelBase : DialogWindowBase
    {
        public MessageResult Result { get; protected set; }

        /// <summary>
        /// Validates one property by name; true with an empty message when it is valid.
        /// </summary>
        protected virtual bool ValidateFolderPath(string propertyName, out string message)
        {
            message = null;
            return true;
        }

        protected virtual bool ValidateProperty(PropertyChangedEventArgs propertyArgs, IList<string> messages)
        {
            return true;
        }

        /// <summary>
        /// Validates the property now and records its message for Error.
        /// </summary>
        protected bool ValidateFolderPath(PropertyChangedEventArgs propertyArgs)
        {
            return ValidateAtOnce(propertyArgs);
        }

        /// <summary>
        /// Validates each of the properties, all of them, so each records its message.
        /// </summary>
        protected bool IsValid(params PropertyChangedEventArgs[] propertyArgs)
        {
            return propertyArgs.Select(ValidateFolderPath).ToList().All(valid => valid);
        }

        /// <summary>
        /// Whether a section of the preferences holds its default values (a new section of its type).
        /// </summary>
        protected static bool IsDefault<T>(T section) where T : new()
        {
            return new T().Equals(section);
        }

        protected sealed override bool validatePropertyNow(string propertyName, out string errorMessage)
        {
            bool valid = ValidateFolderPath(propertyName, out errorMessage);
            if (valid) errorMessage = null;
            return valid;
        }

        protected sealed override bool validatePropertyOnDemand(PropertyChangedEventArgs propertyArg, IList<string> errorMessages)
        {
            return ValidateProperty(propertyArg, errorMessages);
        }
    }
}
