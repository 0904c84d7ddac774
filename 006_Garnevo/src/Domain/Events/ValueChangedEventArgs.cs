/*
 * Carries a proposed new value for a change event, together with handled, cancelled and read-only
 * flags. The constructor and setters are private, so instances come only from the three static
 * factories. Each factory sets one flag from its argument and the rest to false, so at most one
 * flag is true. Value and flags cannot change after creation.
 */
using System;

namespace Domain.Events
{
	internal class ValueChangedEventArgs : EventArgs
	{
		private object newValue;

		private bool isHandled;

		private bool isCancelled;

		private bool isReadOnly;

		public object GetNewValue()
		{
			return this.newValue;
		}

		private void SetNewValue(object value)
		{
			this.newValue = value;
		}

		public bool GetIsHandled()
		{
			return this.isHandled;
		}

		private void SetIsHandled(bool value)
		{
			this.isHandled = value;
		}

		public bool GetIsCancelled()
		{
			return this.isCancelled;
		}

		private void SetIsCancelled(bool value)
		{
			this.isCancelled = value;
		}

		public bool GetIsReadOnly()
		{
			return this.isReadOnly;
		}

		private void SetIsReadOnly(bool value)
		{
			this.isReadOnly = value;
		}

		private ValueChangedEventArgs(object value, bool isCancelled, bool isHandled, bool isReadOnly)
		{
			this.SetNewValue(value);
			this.SetIsCancelled(isCancelled);
			this.SetIsHandled(isHandled);
			this.SetIsReadOnly(isReadOnly);
		}

		/// <summary>
		/// Passing false gives args with every flag false, the same as the other factories given
		/// false.
		/// </summary>
		public static ValueChangedEventArgs CreateHandled(bool handled, object value)
		{
			return new ValueChangedEventArgs(value, isCancelled: false, isHandled: handled, isReadOnly: false);
		}

		public static ValueChangedEventArgs CreateCancelled(bool cancelled, object value)
		{
			return new ValueChangedEventArgs(value, isCancelled: cancelled, isHandled: false, isReadOnly: false);
		}

		public static ValueChangedEventArgs CreateReadOnly(bool readOnly, object value)
		{
			return new ValueChangedEventArgs(value, isCancelled: false, isHandled: false, isReadOnly: readOnly);
		}
	}
}
