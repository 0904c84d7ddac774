namespace CallbackTracking
{
    /// <summary>
    /// Something that calls functions in the script of a shown publication (the Flash player, the
    /// browser bridge, the automation session) and returns their results as text.
    /// </summary>
    internal interface IScriptBridge
    {
        string CallFunction(string functionName, string secondName, params string[] parameters);
    }
}
