namespace Garnevo.Utilities.WebRefs.SSO {
    /// <summary>
    /// Client of the single sign-on service; the sign-on operation hands it to its
    /// authentication calls.
    /// </summary>
    public class SSO : System.Web.Services.Protocols.SoapHttpClientProtocol {
    }

    /// <summary>Token of the sign-on service.</summary>
    public class AccessToken {
    }

    /// <summary>Who signs on.</summary>
    public class Identity {
    }

    public class AuthenticateRequest {
    }

    public class IdentificateResponse {
    }

    /// <summary>Reply of an authentication call.</summary>
    public class Response {
    }

    /// <summary>Key with which the service's signatures are checked.</summary>
    public class PublicKey {
    }
}
