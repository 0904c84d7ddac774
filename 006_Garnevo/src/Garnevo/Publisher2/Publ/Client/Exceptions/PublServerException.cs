using System;
using System.Linq;
using Garnevo.Utilities.WebRefs.Publ;
using System.Text;
using Garnevo.Publisher2.Publ.Client.Lang;

namespace Garnevo.Publisher2.Publ.Client.Exceptions
{
    /// <summary>
    /// Base type for every error the publishing server reports; the typed subclasses let callers
    /// catch a specific server condition.
    /// </summary>
    public class PublServerException : Exception
    {
        public PublServerException(string message) : base(message) { }
        protected PublServerException() { }
        public PublServerException(string message, Exception innerException) : base(message, innerException) { }

        /// <summary>
        /// Create a general PublServerException from the first error in the array.
        /// </summary>
        public static PublServerException CreateGeneralExceptionFromErrors(ErrorInfo[] errors)
        {
            PublServerException exception;

            // We don't have any explicit info regarding exception type
            switch (errors[0].type)
            {
                default: exception = new PublServerException(PublHandledException.GetErrorMessage(errors[0])); break;
            }

            return exception;
        }

        /// <summary>
        /// Create a PublServerException out of validation error array
        /// </summary>
        public static PublServerException CreateValidationExceptionFromErrors(ValidationError[] errors)
        {
            // We know we'll always throw validation exception so no validation needed here
            return new ValidationFailedException(errors);
        }

        /// <summary>
        /// Create a joined message from all validation errors in array.
        /// </summary>
        public static string CreateMessageFromValidationErrors(ValidationError[] errors)
        {
            // Each error message is followed by a space, so the result always ends with a space;
            // an empty array gives just the prefix and ": ".
            var message = new StringBuilder().AppendFormat("{0}: ", Str.Input006);

            // Build failed conditions in array
            foreach (ValidationError error in errors)
            {
                message.AppendFormat("{0} ", PublHandledException.GetErrorMessage(error));
            }

            return message.ToString();
        }

        /// <summary>
        /// Puts customError, or Str.Error060 when null, before baseError, e.g. "Custom. Base".
        /// </summary>
        protected static string msg(string baseError, string customError = null)
        {
            return string.Format("{0}. {1}", customError ?? Str.Error060, baseError);
        }
    }
}
