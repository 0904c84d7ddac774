using IntegerProperties;
using Model.Tracking;

namespace ValueRanges
{
    /// <summary>
    /// Exposes the minimum and maximum value of an integer property.
    /// </summary>
    internal class RangeBounds : ObservableValue
    {
        protected override object GetRawValue()
        {
            // The raw value is a two-element array, minimum first, read fresh from the owning
            // property on each call.
            return new[] { MinValue, MaxValue };
        }

        public int MinValue
        {
            get { return Property.MinValue; }
        }

        public int MaxValue
        {
            get { return Property.MaxValue; }
        }

        private IntegerProperty Property
        {
            // Null when the owner is not an IntegerProperty, so the bounds above then throw
            // NullReferenceException.
            get { return Owner as IntegerProperty; }
        }
    }
}
