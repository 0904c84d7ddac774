namespace LoadStates
{
    /// <summary>
    /// Normal is zero, the default state.
    /// </summary>
    public enum LoadState
    {
        Normal = 0,
        Loading = 1,
        Error = 2,
        // The upload states of an operation (OperationStatusModel).
        Uploading,
        StartUploading,
        PostProcessing
    }
}
