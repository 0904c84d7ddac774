/*
 * CatalogBase subclass with only a public parameterless constructor.
 */
using ___codefort;
internal class ServiceRegistrant : CatalogBase
{
    public ServiceRegistrant()
    {
    }
}
