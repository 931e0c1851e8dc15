/*
 * Runs sign-in and sign-out through Auth0WinFormsClientFactory on a WinForms message loop and
 * checks the outcome. OnMessageLoop starts each call once its form is shown and closes the form
 * when the call ends, so Application.Run returns and the result can be read. Sign-in must yield
 * subject johndoe and an identity token whose audiences include the client ID.
 */
using System;
using System.IdentityModel.Tokens.Jwt;
using System.Threading.Tasks;
using System.Windows.Forms;
using Xunit;

namespace Sage.CloudID.OAuthClient.WinForms.Tests
{
  /// <summary>
  /// Signs in and out against oauth2-mock-server, started as the README says.
  /// </summary>
  public class SignInTests
  {
    private const string Domain = "http://localhost:8080";

    private static T OnMessageLoop<T>(Func<Task<T>> call)
    {
      Task<T> task = null;
      var form = new Form();
      form.Shown += (sender, e) =>
      {
        task = call();
        // The continuation runs on the form's synchronization context, so Close happens on the UI
        // thread. It fires whether the call succeeds, faults or is cancelled; a fault then
        // surfaces from task.Result wrapped in an AggregateException.
        task.ContinueWith(t => form.Close(), TaskScheduler.FromCurrentSynchronizationContext());
      };
      Application.Run(form);
      return task.Result;
    }

    private static string SignIn(Auth0WinFormsClientFactory factory)
    {
      var result = OnMessageLoop(() => factory.CreateClientInstance().LoginAsync());
      Assert.False(result.IsError, result.Error);
      Assert.Contains("example", new JwtSecurityTokenHandler().ReadJwtToken(result.IdentityToken).Audiences);
      return result.User.FindFirst("sub").Value;
    }

    [Fact]
    public void SignsInThroughTheFactorysOwnWindow()
    {
      Assert.Equal("johndoe", SignIn(new Auth0WinFormsClientFactory(Domain, "example", "openid")));
    }

    [Fact]
    public void SignsInThroughTheSignInWindow()
    {
      Assert.Equal("johndoe", SignIn(new Auth0WinFormsClientFactory(Domain, "example", "openid", new SignInWebBrowser())));
    }

    [Fact]
    public void SignsOutThroughTheSignOutWindow()
    {
      var factory = new Auth0WinFormsClientFactory(Domain, "example", "openid", new SignOutWebBrowser());
      var result = OnMessageLoop(() => factory.CreateClientInstance().LogoutAsync());
      Assert.False(result.IsError, result.Error);
    }
  }
}
