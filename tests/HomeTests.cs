/*
 * Tests of the home menu and of actions started from it. Most of them drive a phone through
 * Session scripts and confirm the results in the store. One test runs the phone's entry point
 * inside the test process and sets the Google Pay result itself. It must put back the console, the
 * synchronization context and the environment afterwards, because all of them are process-wide.
 */
using Matrimonial;
using static Tests.Session;

namespace Tests;

/// <summary>The home menu, paying, the site's web pages and the push token.</summary>
public class HomeTests
{
    [Fact]
    public void Home_shows_the_servers_menu_and_logs_out()
    {
        using var s = new Session();
        s.SignIn("1001", "arun123");
        string screen = s.Run("1001", "tap Continue", "select li_menu 15");
        string home = After(screen, "tap Continue");
        Assert.Contains("label lbl_sitename: Demo Matrimonial", home);
        Assert.Contains("label lbl_site_contact_info: 1st Floor, Main Road, Kochi", home);
        // Menu entries show their server-supplied counts: two matching profiles for this member.
        Assert.Contains("[0] Matching Profiles | 2", home);
        Assert.Contains("[15] Logout", home);
        Assert.Contains("== MainPage", After(screen, "select li_menu 15"));
        // After logging out, the next show no longer offers Continue, so the session was not kept.
        Assert.DoesNotContain("Continue", s.Run("1001", "show"));

        s.SignIn("1000", "staff123");
        string staff = s.Run("1000", "tap Continue");
        // The staff menu differs: one profile awaits approval and five profiles exist in total.
        Assert.Contains("[0] Pending Approval | 1", staff);
        Assert.Contains("[1] All Profiles | 5", staff);
    }

    [Fact]
    public void Delete_my_profile_only_after_yes()
    {
        using var s = new Session();
        s.SignIn("1003", "bincy123");
        string no = s.Run("1003", "tap Continue", "select li_menu 14", "answer no");
        Assert.Contains("ALERT Alert!: Do you really want delete this profile? [Yes/No]", no);
        // Answering no leaves the profile active, with UserStatus still "0".
        Assert.Equal("0", s.Store.Profile("1003")["UserStatus"]);

        string yes = s.Run("1003", "tap Continue", "select li_menu 14", "answer yes", "show");
        Assert.Contains("== MainPage", After(yes, "answer yes"));
        Assert.Contains("(the app ended)", After(yes, "answer yes"));
        Assert.Equal("4", s.Store.Profile("1003")["UserStatus"]);
        // The deleted profile can no longer sign in with its old password.
        Assert.Contains("Invalid Profile ID or Password", s.Run("guest", "tap Login", "type profile_id 1003", "type password bincy123", "tap Login"));
    }

    [Fact]
    public void Payment_opens_google_pay_and_stays_unpaid_without_its_answer()
    {
        using var s = new Session();
        s.SignIn("1001", "arun123");
        string screen = s.Run("1001", "tap Continue", "select li_menu 11", "tap Pay with Google Pay");
        string page = After(screen, "select li_menu 11");
        Assert.Contains("label lbl_payee: Pay to : Demo Matrimonial", page);
        Assert.Contains("label lbl_amount: Amount : Rs 1000", page);
        string paid = After(screen, "tap Pay with Google Pay");
        // The UPI link is URL-encoded: "@" becomes %40 and the space becomes %20.
        Assert.Contains("OPEN upi://pay?pa=demo.matrimonial%40upi&pn=Demo%20Matrimonial&am=1000&cu=INR", paid);
        Assert.Contains("== Home", paid);
        // GetValueOrDefault is used because PaidStatus may be absent from an unpaid profile.
        Assert.NotEqual("1", s.Store.Profile("1001").GetValueOrDefault("PaidStatus"));
    }

    /// <summary>The one test that runs the phone in this process: only here can a test's own call
    /// set the payment status that Google Pay's answer would set.</summary>
    [Fact]
    public void A_successful_payment_is_recorded_by_home()
    {
        using var s = new Session();
        s.SignIn("1001", "arun123");
        // Main replaces process-wide state, so each piece is saved here and restored in finally,
        // even if Main throws.
        var context = SynchronizationContext.Current;
        TextReader input = Console.In;
        TextWriter output = Console.Out;
        string temp = Environment.GetEnvironmentVariable("TMPDIR");
        var screen = new StringWriter();
        try
        {
            // PHONE_DATA points the phone at the folder Session's sign-in filled for profile 1001,
            // so Main starts already signed in.
            Environment.SetEnvironmentVariable("PHONE_DATA", s.PhoneFolder("1001"));
            Console.SetIn(new StringReader("tap Continue\n"));
            Console.SetOut(screen);
            // The payment result is set before Main runs, so the home screen reads it as the
            // answer from Google Pay.
            App.gpay_status = "SUCCESS";
            Assert.Equal(0, Phone.Program.Main(new[] { s.Url }));
        }
        finally
        {
            Console.SetIn(input);
            Console.SetOut(output);
            SynchronizationContext.SetSynchronizationContext(context);
            Environment.SetEnvironmentVariable("PHONE_DATA", null);
            // If TMPDIR was unset, temp is null and this removes the variable again.
            Environment.SetEnvironmentVariable("TMPDIR", temp);
        }
        Assert.Contains("== Home", screen.ToString());
        Assert.Equal("1", s.Store.Profile("1001")["PaidStatus"]);
    }

    [Fact]
    public void Web_pages_for_photo_upload_and_horoscope()
    {
        using var s = new Session();
        s.SignIn("1001", "arun123");
        string screen = s.Run("1001", "tap Continue", "select li_menu 9", "back", "select li_menu 10");
        Assert.Contains("webview web_page: " + s.Url + "/PhotoUpload.aspx?profile_id=1001", After(screen, "select li_menu 9"));
        Assert.Contains("== Home", After(screen, "back"));
        Assert.Contains("webview web_page: " + s.Url + "/Horoscope.aspx?profile_id=1001", After(screen, "select li_menu 10"));
    }

    [Fact]
    public void Home_sends_the_push_token_for_the_profile()
    {
        using var s = new Session();
        s.SignIn("1001", "arun123");
        // Signing in alone is enough: the token stored for the profile is 32 lowercase hex
        // characters.
        Assert.Matches("^[0-9a-f]{32}$", s.Store.Profile("1001")["Token"]);
    }
}
