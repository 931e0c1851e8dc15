using Auth0.OidcClient;
using IdentityModel.OidcClient.Browser;

namespace Sage.CloudID.OAuthClient.WinForms
{
  /// <summary>
  /// Provides a mechanism for obtaining instances of <see cref="IAuth0Client"/>.
  /// When the factory is constructed, all the required parameters are given.
  /// </summary>
  public class Auth0WinFormsClientFactory : Auth0ClientFactory
  {
    /// <summary>
    /// Constructs an instance of <see cref="Auth0WinFormsClientFactory"/> with a default
    /// <see cref="WebBrowserBrowser"/>.
    /// </summary>
    /// <param name="domain">Auth0 domain to authenticate against</param>
    /// <param name="clientID">Auth0 clientID value</param>
    /// <param name="scope">Auth0 scope</param>
    public Auth0WinFormsClientFactory(string domain, string clientID, string scope)
      : base(domain, clientID, scope, new WebBrowserBrowser("Authenticating...", 1024, 768))
    {
    }

    /// <summary>
    /// Constructs an instance of <see cref="Auth0WinFormsClientFactory"/> with the given
    /// <see cref="IBrowser"/> implementation.
    /// </summary>
    /// <param name="domain">Auth0 domain to authenticate against</param>
    /// <param name="clientID">Auth0 clientID value</param>
    /// <param name="scope">Auth0 scope</param>
    /// <param name="browser"><see cref="IBrowser"/> implementation to use for authentication.</param>
    public Auth0WinFormsClientFactory(string domain, string clientID, string scope, IBrowser browser) : base(domain, clientID, scope, browser)
    {
    }

    /// <summary>
    /// Creates a new <see cref="IAuth0Client"/> from the factory's settings.
    /// </summary>
    /// <returns>The new client.</returns>
    public override IAuth0Client CreateClientInstance()
    {
      // Each call builds a separate client from the factory's Domain, ClientID, Scope and Browser
      // as they read at call time, and nothing is cached between calls. With the three-argument
      // constructor, the browser is a WebBrowserBrowser titled "Authenticating..." at 1024 by 768.
      return new Auth0Client(new Auth0ClientOptions()
      {
        Domain = Domain,
        ClientId = ClientID,
        Scope = Scope,
        Browser = Browser
      });
    }
  }
}
