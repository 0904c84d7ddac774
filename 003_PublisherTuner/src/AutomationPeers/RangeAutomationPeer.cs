using System.Windows;
using System.Windows.Automation.Peers;
using System.Windows.Automation.Provider;
using SliderControls;

namespace AutomationPeers {
    /// <summary>
    /// UI automation support for the slider control.
    /// </summary>
    public class RangeAutomationPeer : FrameworkElementAutomationPeer, IRangeValueProvider {
        /// <summary>
        /// The owner is handed to the base peer, which exposes it to screen readers. Whatever the
        /// owner is, the range pattern reports a read-only range where minimum, maximum, value and
        /// both change steps are 0. SetValue does nothing, so assistive tools cannot change the
        /// owner through this peer.
        /// </summary>
        public RangeAutomationPeer(FrameworkElement owner)
            : base(owner) {
        }

        /// <summary>
        /// Returns the string "PublisherTunerZoomPresenter"
        /// </summary>
        protected override string GetClassNameCore()
            => "PublisherTunerZoomPresenter";

        /// <summary>
        /// Returns the AutomationControlType. The AutomationControlType for this control is Slider.
        /// </summary>
        protected override AutomationControlType GetAutomationControlTypeCore()
            => AutomationControlType.Slider;

        /// <summary>
        /// Returns the current Pattern for the type provided.
        /// </summary>
        public override object GetPattern(PatternInterface e)
            => e == PatternInterface.RangeValue ? this : null;

        /// <summary>
        /// Returns true
        /// </summary>
        bool IRangeValueProvider.IsReadOnly => true;

        /// <summary>
        /// Returns 0.
        /// </summary>
        double IRangeValueProvider.LargeChange => 0;

        /// <summary>
        /// Returns 0.
        /// </summary>
        double IRangeValueProvider.Maximum => 0;

        /// <summary>
        /// Returns 0.
        /// </summary>
        double IRangeValueProvider.Minimum => 0;

        /// <summary>
        /// Sets value -- not supported
        /// </summary>
        void IRangeValueProvider.SetValue(double e)
        {
        }

        /// <summary>
        /// Returns 0.
        /// </summary>
        double IRangeValueProvider.SmallChange => 0;

        /// <summary>
        /// Returns 0.
        /// </summary>
        double IRangeValueProvider.Value => 0;

        /// <summary>
        /// Null when the owner is not a NumericSlider, so any use must check for null first.
        /// </summary>
        private NumericSlider Slider
            => Owner as NumericSlider;
    }
}
