/*
 * An abstract base that holds an optional INotifier, set only through the protected constructor. A
 * resource counts as active exactly when that notifier is non-null.
 */
using Messaging;

namespace App.Models2
{
   internal abstract class ResourceBase
   {
      #region Private Fields

      private INotifier _descriptor;

      #endregion

      #region Public Properties

      public bool IsActive => this.Descriptor != null;

      public INotifier Descriptor
      {
         get { return this._descriptor; }
         private set { this._descriptor = value; }
      }

      #endregion

      #region Constructors

      /// <summary>
      /// Leaves Descriptor null, so IsActive is false.
      /// </summary>
      protected ResourceBase()
      {
      }

      protected ResourceBase(INotifier descriptor)
      {
         this.Descriptor = descriptor;
      }

      #endregion
   }
}
