namespace Reader.Hosting
{
    using System;
    using EventPayloads;

    /// <summary>
    /// Layout information of a data schema node; its property changes reach the node's own
    /// listeners, and a reset drops them when the node's store is reset.
    /// </summary>
    class PageHost
    {
        public event EventHandler<PropertyEventArgs> PropertyChanged;

        public void ResetListeners()
        {
            this.PropertyChanged = null;
        }
    }
}
