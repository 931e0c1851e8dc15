using System;
using System.Windows.Forms;
using Sage.CloudID.OAuthClient.WinForms;

namespace Example
{
  /// <summary>
  /// Signs in and out: Example.exe DOMAIN CLIENT_ID
  /// </summary>
  public static class Program
  {
    /// <summary>
    /// Opens a window and, once it is shown, signs in and then out.
    /// </summary>
    [STAThread]
    public static void Main(string[] args)
    {
      var form = new Form();
      // Sign-in starts from Shown so the message loop is already running when the browser opens
      // its window and each await resumes on the UI thread.
      form.Shown += async (sender, e) =>
      {
        try
        {
          // A missing argument or failed call throws here and lands in the catch below.
          var signIn = await new Auth0WinFormsClientFactory(args[0], args[1], "openid", new SignInWebBrowser()).CreateClientInstance().LoginAsync();
          Console.WriteLine(signIn.IsError ? "Sign-in failed: " + signIn.Error : "Signed in as " + signIn.User.FindFirst("sub").Value);
          // A factory keeps one browser, so sign-out needs its own factory.
          var signOut = await new Auth0WinFormsClientFactory(args[0], args[1], "openid", new SignOutWebBrowser()).CreateClientInstance().LogoutAsync();
          Console.WriteLine(signOut.IsError ? "Sign-out failed: " + signOut.Error : "Signed out");
        }
        catch (Exception ex)
        {
          Console.WriteLine("Failed: " + ex.Message);
        }
        // Closing the only form ends Application.Run, whether sign-in succeeded or not.
        form.Close();
      };
      Application.Run(form);
    }
  }
}
