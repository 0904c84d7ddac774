namespace DialogCallbacks
{
    /// <summary>
    /// The dialog a before-connect callback is raised for (ConnectionViewModel's
    /// BeforeConnectAction handler takes it with the go-ahead flag).
    /// </summary>
    internal class DialogCallbackHost
    {
    }
}
