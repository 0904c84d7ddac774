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
        /// The resolver of the open project's publication.
        /// </summary>
        public Abstractions2.IUriResolver Create()
        {
            return new Abstractions2.PublicationUriResolver();
        }
    }  
}
