internal class ServiceRegistrant : CatalogBase
{
    public ServiceRegistrant()
    {
    }
}
