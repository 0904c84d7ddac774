/*
 * An exception based on ApplicationException whose message is the string form of an ErrorContext.
 * It wraps an inner exception, carries a settable retry flag and reports its runtime type name.
 */
using System;
using Diagnostics.Contracts;

namespace App.Exceptions2
{
   internal class ParseException : ApplicationException, ITypedItem
   {
      #region Private Fields

      private bool _isRetryable;

      #endregion

      #region Public Properties

      /// <summary>
      /// GetType returns the runtime type, so a subclass reports its own name rather than
      /// ParseException.
      /// </summary>
      public string Type => this.GetType().Name;

      public bool IsRetryable
      {
         get { return this._isRetryable; }
         set { this._isRetryable = value; }
      }

      #endregion

      #region Constructors

      public ParseException(ErrorContext context, Exception innerException)
         : base(BuildMessage(context), innerException)
      {
      }

      #endregion

      #region Private Methods

      private static string BuildMessage(ErrorContext context)
      {
         // A null context gives a null message, and the base Exception then supplies its default
         // message text.
         return context?.ToString();
      }

      #endregion
   }
}
