/*
 * Checks the app's first screens: the welcome page before and after a saved login, login with a
 * wrong and then a right password, the update page when the seed advertises a newer version, and
 * the forgotten-password page. The version tests rewrite the seed's version and mandatory fields
 * before the server starts.
 */
using static Tests.Session;

namespace Tests;

/// <summary>The welcome page, logging in, continuing a saved login, resending a password.</summary>
public class StartTests
{
    [Fact]
    public void Welcome_then_continue_once_a_login_is_saved()
    {
        using var s = new Session();
        // The show command only prints the starting screen, so this checks a phone with no saved
        // login.
        string first = s.Run("1001", "show");
        Assert.Contains("button btnRegistration: Registration", first);
        Assert.Contains("button ProfileId: Login", first);
        Assert.Contains("label lbl_version: Version 42.0", first);
        Assert.DoesNotContain("Continue", first);

        s.SignIn("1001", "arun123");
        string again = s.Run("1001", "tap Continue");
        // The text before the first command is the start screen, which after sign-in offers
        // Continue instead of Registration.
        string start = again.Substring(0, again.IndexOf("> tap Continue"));
        Assert.Contains("button Continue: Continue", start);
        Assert.DoesNotContain("btnRegistration", start);
        Assert.Contains("== Home", After(again, "tap Continue"));
    }

    [Fact]
    public void Login_shows_the_servers_message_for_a_wrong_password()
    {
        using var s = new Session();
        string screen = s.Run("guest", "tap Login", "type profile_id 1001", "type password wrong", "tap Login",
            "type password arun123", "tap Login");
        // nth 2 is the first Login tap made with a password, because the first tap only opens the
        // login page.
        Assert.Contains("label lbl_message: Invalid Profile ID or Password", After(screen, "tap Login", 2));
        string home = After(screen, "tap Login", 3);
        Assert.Contains("== Home", home);
        Assert.Contains("[0] Matching Profiles | 2", home);
    }

    [Fact]
    public void A_newer_version_offers_the_store_or_a_skip()
    {
        // Raising the advertised version above the app's 42 makes Continue open the update page
        // instead of Home.
        using var s = new Session(seed => seed.Replace("\"version\": \"42\"", "\"version\": \"43\""));
        s.SignIn("1001", "arun123");
        string screen = s.Run("1001", "tap Continue", "tap Update Version", "tap Skip Update");
        Assert.Contains("== LatestAPK", After(screen, "tap Continue"));
        Assert.Contains("button btnSkipUpdate: Skip Update", After(screen, "tap Continue"));
        Assert.Contains("OPEN https://play.google.com/store/apps/details?id=", After(screen, "tap Update Version"));
        Assert.Contains("== Home", After(screen, "tap Skip Update"));
    }

    [Fact]
    public void A_mandatory_update_opens_the_store_and_hides_skip()
    {
        // Marking the update as mandatory opens the store link at once and leaves no skip button.
        using var s = new Session(seed => seed.Replace("\"version\": \"42\"", "\"version\": \"43\"").Replace("\"mandatory\": \"0\"", "\"mandatory\": \"1\""));
        s.SignIn("1001", "arun123");
        string screen = After(s.Run("1001", "tap Continue"), "tap Continue");
        Assert.Contains("OPEN https://play.google.com/store/apps/details?id=", screen);
        Assert.Contains("== LatestAPK", screen);
        Assert.DoesNotContain("Skip Update", screen);
    }

    [Fact]
    public void Resend_password_takes_ten_digits_only()
    {
        using var s = new Session();
        // A nine-digit number is refused; ten digits send the password and replace the reset
        // button with a Login button that leads to the login page.
        string screen = s.Run("guest", "tap Login", "tap Forgot Password", "type txt_mobile 984710000", "tap Resend Password",
            "type txt_mobile 9847100001", "tap Resend Password", "tap btn_login");
        Assert.Contains("label lbl_message: Please enter valid mobile number", After(screen, "tap Resend Password"));
        string sent = After(screen, "tap Resend Password", 2);
        Assert.Contains("label lbl_message: Password sent to 9847100001", sent);
        Assert.Contains("button btn_login: Login", sent);
        Assert.DoesNotContain("btn_reset", sent);
        Assert.Contains("== ProfileLogin", After(screen, "tap btn_login"));
    }
}
