using Auth0.OidcClient;
using IdentityModel.OidcClient.Browser;

namespace Sage.CloudID.OAuthClient
{
  /// <summary>
  /// Provides a mechanism for obtaining instances of <see cref="IAuth0Client"/>.
  /// </summary>
  public abstract class Auth0ClientFactory
  {
    /// <summary>
    /// Constructs the factory with all the required parameters.
    /// </summary>
    protected Auth0ClientFactory(string domain, string clientID, string scope, IBrowser browser)
    {
      // Values are kept as given with no null or empty checks, so a bad domain or client ID only
      // shows once a created client is used.
      Domain = domain;
      ClientID = clientID;
      Scope = scope;
      Browser = browser;
    }

    /// <summary>Auth0 domain to authenticate against.</summary>
    public string Domain { get; }

    /// <summary>Auth0 clientID value.</summary>
    public string ClientID { get; }

    /// <summary>Auth0 scope.</summary>
    public string Scope { get; }

    /// <summary>Browser used for authentication.</summary>
    public IBrowser Browser { get; }

    /// <summary>
    /// Creates a new <see cref="IAuth0Client"/> from the factory's settings.
    /// </summary>
    public abstract IAuth0Client CreateClientInstance();
  }
}
