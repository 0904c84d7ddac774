using App.Sessions.Certificates;
using SwfBinding;

namespace Bindings4
{
    internal class ValueBinding : PropertyBinding
    {
        public ValueBinding() : base(null, null)
        {
        }

        /// <summary>
        /// Stays null until SetStore is called, and only this class can call it.
        /// </summary>
        private GroupNode store;

        public GroupNode GetStore()
        {
            return store;
        }

        private void SetStore(GroupNode value)
        {
            store = value;
        }
    }
}
