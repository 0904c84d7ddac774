namespace Garnevo.Utilities.WebRefs.Notifications {
    /// <summary>Token of the notification service.</summary>
    public class AccessToken {
    }

    /// <summary>Product version as the notification service takes it.</summary>
    public class Version {
    }
}
