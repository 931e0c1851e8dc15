using Auth0.OidcClient;

namespace Sage.CloudID.OAuthClient.WinForms
{
  /// <summary>
  /// Prompts the User to authenticate, simultaneously setting the UI
  /// of the browser used to be that of the SIGN IN client.
  /// </summary>
  public class SignInWebBrowser : WebBrowserBrowser
  {
    /// <summary>
    /// Construct an instance with the given width, height and title.
    /// </summary>
    /// <param name="title">UI Title</param>
    /// <param name="width">Width in pixels (Default: 1024)</param>
    /// <param name="height">Height in pixels (Default: 768)</param>
    public SignInWebBrowser(string title = "Sign in with Example ID",
                            int width = 1024,
                            int height = 768)
      : base(title, width, height)
    {
    }
  }

  /// <summary>
  /// Prompts the User to authenticate, simultaneously setting the UI
  /// of the browser used to be that of the SIGN OUT client.
  /// </summary>
  public class SignOutWebBrowser : WebBrowserBrowser
  {
    /// <summary>
    /// Construct an instance with the given window state.
    /// </summary>
    /// <param name="windowState">WindowState for this browser</param>
    /// <param name="showInTaskbar">Whether or not to show in taskbar</param>
    public SignOutWebBrowser(System.Windows.Forms.FormWindowState windowState = System.Windows.Forms.FormWindowState.Minimized,
                             bool showInTaskbar = false) :
                             base(() => new System.Windows.Forms.Form()
                             {
                               Name = "WebAuthentication",
                               WindowState = windowState,
                               ShowInTaskbar = showInTaskbar})
    {
    }
  }
}
