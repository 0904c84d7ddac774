using System;

/// <summary>
/// Makes the ids that import profiles are stored under: a new GUID for each call.
/// </summary>
internal static class IdGenerator
{
    /// <summary>
    /// The GUID format new ids are written in (32 digits separated by hyphens).
    /// </summary>
    internal const string Encoding = "D";

    internal static string GetProfileId(string format)
    {
        return Guid.NewGuid().ToString(format);
    }
}
