using Garnevo.Utilities.WebRefs.Publ;

namespace Garnevo.Publisher2.Publ.Client.Exceptions
{
    /// <summary>
    /// Raised when editing a book or one of its properties leads to validation errors being raised.
    /// </summary>
    public partial class ValidationFailedException : PublServerException
    {
        /// <summary>
        /// Holds the server's validation errors for callers that need each failed condition.
        /// </summary>
        public ValidationError[] Errors { get; set; }

        // The message joins the failed conditions.
        public ValidationFailedException(ValidationError[] errors)
            : base(CreateMessageFromValidationErrors(errors))
        {
            Errors = errors;
        }
    }
}
