namespace StorageAccess
{
    /// <summary>
    /// Implemented by a property that also stores what it refers to (UriProperty.StorageBackend).
    /// </summary>
    internal interface IStorageBackend
    {
    }
}
