// Stand-in for the Auth0.OidcClient packages, which NuGet does not serve here: only the members
// this library calls, handing sign-in and sign-out on to IdentityModel.OidcClient.
using System;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using IdentityModel.OidcClient;
using IdentityModel.OidcClient.Browser;

namespace Auth0.OidcClient
{
  public interface IAuth0Client
  {
    Task<LoginResult> LoginAsync();
    Task<LogoutResult> LogoutAsync();
  }

  public class Auth0ClientOptions
  {
    public string Domain { get; set; }
    public string ClientId { get; set; }
    public string Scope { get; set; }
    public IBrowser Browser { get; set; }
  }

  public class Auth0Client : IAuth0Client
  {
    private readonly IdentityModel.OidcClient.OidcClient client;

    public Auth0Client(Auth0ClientOptions options)
    {
      var authority = options.Domain.Contains("://") ? options.Domain : "https://" + options.Domain;
      client = new IdentityModel.OidcClient.OidcClient(new OidcClientOptions
      {
        Authority = authority,
        ClientId = options.ClientId,
        Scope = options.Scope,
        Browser = options.Browser,
        RedirectUri = authority + "/mobile",
        PostLogoutRedirectUri = authority + "/mobile"
      });
    }

    public Task<LoginResult> LoginAsync()
    {
      return client.LoginAsync();
    }

    public Task<LogoutResult> LogoutAsync()
    {
      return client.LogoutAsync();
    }
  }

  public class WebBrowserBrowser : IBrowser
  {
    private readonly Func<Form> formFactory;

    public WebBrowserBrowser(string title, int width, int height)
      : this(() => new Form { Name = "WebAuthentication", Text = title, Width = width, Height = height })
    {
    }

    public WebBrowserBrowser(Func<Form> formFactory)
    {
      this.formFactory = formFactory;
    }

    /// <summary>
    /// The Auth0 WebBrowserBrowser shows the pages in a WebBrowser control so the user can sign in.
    /// This stub instead shows an empty form and follows the redirects itself with HttpClient. It
    /// returns an HttpError carrying the status code as soon as a response has no Location header.
    /// </summary>
    public async Task<BrowserResult> InvokeAsync(BrowserOptions options, CancellationToken cancellationToken)
    {
      var form = formFactory();
      form.Show();
      try
      {
        using (var http = new HttpClient(new HttpClientHandler { AllowAutoRedirect = false }))
        {
          var url = new Uri(options.StartUrl);
          while (true)
          {
            var response = await http.GetAsync(url, cancellationToken);
            if (response.Headers.Location == null)
            {
              return new BrowserResult { ResultType = BrowserResultType.HttpError, Error = response.StatusCode.ToString() };
            }
            url = new Uri(url, response.Headers.Location);
            if (url.AbsoluteUri.StartsWith(options.EndUrl))
            {
              return new BrowserResult { ResultType = BrowserResultType.Success, Response = url.AbsoluteUri };
            }
          }
        }
      }
      finally
      {
        form.Close();
      }
    }
  }
}
