using Accounts;

namespace SwfElements
{
    /// <summary>
    /// Base of the nodes a SWF's interop description is read into (the "SwfInterop" tree nodes); a
    /// property binding ties a configuration property to one of them.
    /// </summary>
    internal abstract class SwfElement
    {
        /// <summary>
        /// The name of the element's type as the SWF knows it; the class name unless a node says
        /// otherwise.
        /// </summary>
        protected virtual string GetTypeName()
        {
            return GetType().Name;
        }

        /// <summary>
        /// The element's position among its siblings; null when it has none.
        /// </summary>
        protected virtual int? GetIndex()
        {
            return null;
        }

        /// <summary>
        /// Calls the element's function in the SWF with the given credential; true when it ran.
        /// </summary>
        public virtual bool CallFunction(Credential credential)
        {
            return true;
        }
    }
}
