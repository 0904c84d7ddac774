using log4net;

namespace ObjectFactories
{
    public class ObjectFactory : App.Factories.IFactory
    {
        /// <summary>
        /// Always claims it can create.
        /// </summary>
        public bool CanCreate
        {
            get { return true; }
        }

        /// <summary>
        /// An interface's default is null, so callers get null here.
        /// </summary>
        public Abstractions2.IUriResolver Create()
        {
            return default(Abstractions2.IUriResolver);
        }
    }  
}
