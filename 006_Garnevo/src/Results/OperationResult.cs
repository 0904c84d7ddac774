/*
 * Base type for operation outcomes. The constructor sets the display name, and only derived types
 * can set the error text and success flag.
 */
namespace Results
{
    internal abstract class OperationResult
    {
        protected OperationResult(string displayName)
        {
            DisplayName = displayName;
        }

        /// <summary>
        /// Stays null until a derived type assigns it.
        /// </summary>
        private string _errorText;

        public string ErrorText
        {
            get
            {
                return _errorText;
            }
            protected set
            {
                _errorText = value;
            }
        }

        /// <summary>
        /// Defaults to false, so a result counts as unsuccessful unless a derived type sets it.
        /// </summary>
        private bool _success;

        public bool Success
        {
            get
            {
                return _success;
            }
            protected set
            {
                _success = value;
            }
        }

        private string _displayName;

        public string DisplayName
        {
            get
            {
                return _displayName;
            }
            protected set
            {
                _displayName = value;
            }
        }
    }
}
