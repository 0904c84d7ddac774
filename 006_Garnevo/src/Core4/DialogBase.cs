namespace Core4
{
    /// <summary>
    /// A named dialog; each kind gives its fixed name, whether it is modal, and what it does when
    /// it is set up.
    /// </summary>
    internal abstract class DialogBase
    {
        public abstract string Name { get; }

        protected virtual bool IsModal
        {
            get { return false; }
        }

        protected abstract void OnInitialize();
    }
}
