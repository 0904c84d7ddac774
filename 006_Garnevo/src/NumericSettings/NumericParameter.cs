/*
 * An observable numeric value that exposes its bounds, change step and raw value as properties.
 * Both bounds and the step read 0.0, a step is always reported as present, and Value reads null
 * while ignoring writes.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using Configuration.NumericProperties;
using Model.Tracking;

namespace NumericSettings {
    internal class NumericParameter : ObservableValue {
        public override object Value {
            get { return null; }
            set { }
        }
        protected override object GetRawValue() {
            return null;
        }
        public double MinValue {
            get { return 0.0; }
        }
        public double MaxValue {
            get { return 0.0; }
        }
        public bool HasChangeStep {
            get { return true; }
        }
        public double ChangeStep {
            get { return 0.0; }
        }
        private IEnumerable<DoubleProperty> NumericProperties {
            get { return null; }
        }
    }
}
