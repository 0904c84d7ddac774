/*
 * A mutable settings holder with enabled and strict flags, a user account and a sequence of names.
 * One derived property combines the two flags.
 */
using System.Collections.Generic;
using UserAccounts;

namespace App.Options
{
   internal class ConfigurationOptions
   {
      #region Private Fields

      private bool _enabled;
      private bool _strict;
      private UserAccount _account;
      private IEnumerable<string> _names;

      #endregion

      #region Public Properties

      public bool Enabled
      {
         get { return this._enabled; }
         set { this._enabled = value; }
      }

      /// <summary>
      /// Strict alone has no effect. Enabled false with Strict true gives false, and only both true
      /// gives true.
      /// </summary>
      public bool IsStrictMode => this._enabled && this._strict;

      public bool Strict
      {
         get { return this._strict; }
         set { this._strict = value; }
      }

      public UserAccount Account
      {
         get { return this._account; }
         set { this._account = value; }
      }

      public IEnumerable<string> Names
      {
         get { return this._names; }
         set { this._names = value; }
      }

      #endregion

      #region Constructors

      /// <summary>
      /// Every field keeps its default here: both flags are false, and Account and Names are null.
      /// </summary>
      public ConfigurationOptions()
      {
      }

      #endregion
   }
}
