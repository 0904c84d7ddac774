namespace PreviewCatalog
{
    using App.Factories;
    using Autofac;

    internal partial class PreviewCatalogView
    {
        /// <summary>
        /// The program's service container, as the program's service registry holds it.
        /// </summary>
        private static object GetComponentContext()
        {
            return ___codefort.ServiceLocator.Resolve<IComponentContext>();
        }

        /// <summary>
        /// The object whose custom responses the view listens to: the resolver the factory makes.
        /// </summary>
        private static object AsCustomEventSource(IFactory factory)
        {
            return factory.Create();
        }

        /// <summary>
        /// Whether the publication has a sitemap, which its preview then opens with.
        /// </summary>
        public bool HasSitemap { get; set; }

        /// <summary>
        /// The heading of the previewed site.
        /// </summary>
        public PreviewHeading Heading { get; } = new PreviewHeading();

        internal class PreviewHeading
        {
            public string SiteTitle { get; set; }
        }
    }
}
