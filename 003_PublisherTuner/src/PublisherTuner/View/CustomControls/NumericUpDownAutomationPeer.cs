using AutomationPeers;

namespace PublisherTuner.View.CustomControls
{
    /// <summary>
    /// The automation peer NumericUpDown creates and raises its value changes through: the
    /// project's range peer.
    /// </summary>
    public class NumericUpDownAutomationPeer : RangeAutomationPeer
    {
        public NumericUpDownAutomationPeer(NumericUpDown owner)
            : base(owner)
        {
        }
    }
}
