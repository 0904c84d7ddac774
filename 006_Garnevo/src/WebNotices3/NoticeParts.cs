namespace AccessModels
{
    /// <summary>
    /// The access token a web notice's download is made with (WebNotice.ApplyAccessToken).
    /// </summary>
    internal class AccessToken2
    {
    }
}

namespace Plugins
{
    /// <summary>
    /// When a web notice is shown again (WebNotice.Schedule).
    /// </summary>
    internal class NoticeSchedule
    {
    }
}
