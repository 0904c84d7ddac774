/*
 * An abstract resource that adds a label and read-only and enabled flags to ResourceBase. All of
 * them are set only through constructors, and no constructor sets both the notifier and the label
 * with its flags, so an instance gets one or the other.
 */
using App.Models2;
using Messaging;

namespace App.Providers
{
   internal abstract class ResourceDescriptor : ResourceBase
   {
      #region Private Fields

      private string _label;
      private bool _isReadOnly;
      private bool _isEnabled;

      #endregion

      #region Public Properties

      public string Label
      {
         get { return this._label; }
         private set { this._label = value; }
      }

      /// <summary>
      /// A null or empty label makes the descriptor invisible.
      /// </summary>
      public bool IsVisible => !string.IsNullOrEmpty(this.Label);

      public bool IsReadOnly
      {
         get { return this._isReadOnly; }
         private set { this._isReadOnly = value; }
      }

      public bool IsEnabled
      {
         get { return this._isEnabled; }
         private set { this._isEnabled = value; }
      }

      #endregion

      #region Constructors

      protected ResourceDescriptor(INotifier descriptor)
         : base(descriptor)
      {
      }

      /// <summary>
      /// This constructor runs the base parameterless constructor, so Descriptor stays null and
      /// IsActive is false.
      /// </summary>
      protected ResourceDescriptor(string label, bool isReadOnly, bool isEnabled)
      {
         this.Label = label;
         this.IsReadOnly = isReadOnly;
         this.IsEnabled = isEnabled;
      }

      /// <summary>
      /// The label stays null and both flags stay false, so the instance is invisible, not
      /// read-only and not enabled.
      /// </summary>
      protected ResourceDescriptor()
      {
      }

      #endregion
   }
}
