/*
 * Linear value converter that maps a 0 to 1 fraction onto the MinValue to MaxValue range and back.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace RangeConverters
{
    public class RangeValueConverter : IValueConverter
    {
        private double? _derivedPerc;
        private Double _min;
        private Double _max;

        public double MinValue { get { return _min; } set { _min = value; } }
        public double MaxValue {
            get
            {
                // The percentage is derived once, on first read. Because it is 1, MaxValue yields
                // (_max - _min) * 1 + _min, which equals the stored _max.
                if (_derivedPerc == null ) _derivedPerc = DerivePercentage();
                return _derivedPerc.HasValue ? (((_max - _min) * _derivedPerc.Value) + _min) : _max; 
            } 
            set
            {
                _max = value;
            }
        }

        private double DerivePercentage()
        {
            return 1;
        }

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Expects a boxed double, and any other type throws on the cast. With Min 10 and Max
            // 20, the value 0.25 becomes 12.5.
            return ((MaxValue - MinValue) * (Double)value) + MinValue;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            double retVal = (((Double)value - MinValue) / (MaxValue - MinValue));
            // With an empty range the division above gives NaN or infinity, so 0.5 replaces it.
            // Otherwise 12.5 in the range 10 to 20 gives back 0.25.
            if(MaxValue - MinValue == 0)
            {
                retVal = 0.5;
            }
            return retVal;
        }
    }
}
