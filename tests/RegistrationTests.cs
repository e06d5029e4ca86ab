/*
 * Covers registration by a guest and by staff, the checks on the registration form, and editing a
 * profile and its extra details. NewProfile is a shared script of form entries; tests reuse it
 * with the phone number swapped, or with entries trimmed, and assert both on screen text and on
 * the profiles held in the server's Store. The generated password from a staff registration is
 * read from the console output of the in-process server, which the test redirects while that run
 * lasts.
 */
using System.Text.RegularExpressions;
using static Tests.Session;

namespace Tests;

/// <summary>Registering a profile with its details, and editing one.</summary>
public class RegistrationTests
{
    /// <summary>
    /// Religion is picked as Hindu, then Muslim, then Hindu again, so the caste list can be checked
    /// for both religions while the last pick still allows Ezhava.
    /// </summary>
    static readonly string[] NewProfile = { "tap Registration", "type mobile_number 9847199999", "type name Meera Nair",
        "pick gender Female", "pick DOB 1998-04-01", "type address Temple Road", "pick district Kollam", "type height 158",
        "pick religion Hindu", "pick religion Muslim", "pick religion Hindu", "pick caste Ezhava", "type password meera1" };

    [Fact]
    public void Register_a_new_profile_fill_its_details_then_log_in()
    {
        using var s = new Session();
        string screen = s.Run("guest", NewProfile.Concat(new[] { "tap Register", "type complextion Fair",
            "type education_details BA", "type AboutMe Calm", "tap Update Profile Details", "back" }).ToArray());
        // nth 1 is the first Hindu pick; the caste picker then offers only that religion's castes.
        Assert.Contains("picker caste: (**Caste) [Nair|Ezhava|Brahmin|Viswakarma]", After(screen, "pick religion Hindu"));
        Assert.Contains("picker caste: (**Caste) [Sunni|Shia]", After(screen, "pick religion Muslim"));
        // The new profile is numbered 1006, and the staff registration below gets 1007, so ids are
        // handed out in sequence.
        Assert.Contains("label lbl_header: Profile Id : 1006", After(screen, "tap Register"));
        // Updating the details opens the server's photo upload page for the new id.
        Assert.Contains("webview web_page: " + s.Url + "/PhotoUpload.aspx?profile_id=1006", After(screen, "tap Update Profile Details"));
        Assert.Contains("== MainPage", After(screen, "back"));
        var stored = s.Store.Profile("1006");
        // Education is stored as the level and the typed details joined by " :-", and the new
        // profile's UserStatus holds -1.
        Assert.Equal(("Meera Nair", "1998-04-01", "Ezhava", "Fair", "Graduate :-BA", "-1"),
            (stored["Name"], stored["DOB"], stored["Caste"], stored["Complexion"], stored["Education"], stored["UserStatus"]));

        s.SignIn("1006", "meera1");
        // A newly registered member's home menu starts with Edit Profile.
        Assert.Contains("[0] Edit Profile", s.Run("1006", "tap Continue"));

        // Staff register one (Home M9) with no password box: its generated password is texted.
        s.SignIn("1000", "staff123");
        // The server runs inside the test process, so its SMS line goes to Console.Out; a
        // StringWriter put in its place captures that line.
        var sms = new StringWriter();
        TextWriter console = Console.Out;
        Console.SetOut(sms);
        try
        {
            // The staff form opens from home item 2 and takes NewProfile without its first tap and
            // without the password entry, using a phone number not yet registered.
            s.Run("1000", new[] { "tap Continue", "select li_menu 2" }.Concat(NewProfile.Skip(1).SkipLast(1))
                .Select(c => c.Replace("9847199999", "9847199998")).Append("tap Register").ToArray());
        }
        finally
        {
            // Putting the old writer back in finally restores the console even if Run fails.
            Console.SetOut(console);
        }
        // The four-digit password is taken from the captured SMS line; if that line is missing,
        // the group is empty and the sign-in below fails.
        string password = Regex.Match(sms.ToString(), "SMS to 9847199998: Your password for profile 1007 is (\\d{4})").Groups[1].Value;
        s.SignIn("1007", password);
        Assert.Contains("[0] Edit Profile", s.Run("1007", "tap Continue"));
    }

    [Fact]
    public void Register_checks_every_field_and_a_known_number()
    {
        using var s = new Session();
        // Submitting the empty form lists every missing-field message, and the alert shows the
        // first one.
        string empty = After(s.Run("guest", "tap Registration", "tap Register"), "tap Register");
        foreach (string check in new[] { "**Please enter name", "**Please select gender", "**Please select valied date of birth",
                     "**Please ener address", "**Please select district", "**Please enter height in cm", "**Please select religion",
                     "**Please select caste", "**Please ener password", "**Please ener mobile number with 10 digits" })
            Assert.Contains(check, empty);
        Assert.Contains("ALERT Alert: **Please enter name", empty);

        // Reusing profile 1002's number makes the registration refuse and go to the login page, so
        // profile 1006 is never created.
        string known = s.Run("guest", NewProfile.Select(c => c.Replace("9847199999", "9847100002")).Append("tap Register").ToArray());
        Assert.Contains("ALERT Alert: This mobile number is already exists with profile Anjali Thomas(1002)", After(known, "tap Register"));
        Assert.Contains("== ProfileLogin", After(known, "tap Register"));
        Assert.Null(s.Store.Profile("1006"));
    }

    [Fact]
    public void Edit_a_profile_and_its_details()
    {
        // Bincy's education level was stored by other means than this app's picker.
        using var s = new Session(seed => seed.Replace("Graduate :-BCom", "Diploma :-BCom"));
        s.SignIn("1002", "anjali123");
        // The first Register sends a non-ASCII address and fails, and the second, with an
        // ampersand, succeeds; the About Me update likewise fails with non-ASCII text and then
        // succeeds.
        string screen = s.Run("1002", "tap Continue", "select li_menu 8", "type name Anjali T", "type address കോട്ടയം", "tap Register",
            "type address Hill View & Sons", "tap Register", "type AboutMe ശാന്തം", "tap Update Profile Details",
            "type AboutMe Calm", "type DesignationDetails Professor", "tap Update Profile Details");
        // The form opens filled with the stored values, before any of the typed changes.
        string form = After(screen, "select li_menu 8");
        Assert.Contains("entry name: Anjali Thomas", form);
        Assert.Contains("picker caste: Roman Catholic", form);
        Assert.Contains("datepicker DOB: 2000-03-15", form);
        // A save that fails (text a request header can't carry) stays on its page.
        Assert.Contains("ALERT Alert: Failed to register.", After(screen, "tap Register"));
        Assert.Contains("== Registration\n", After(screen, "tap Register"));
        // After a successful Register, the details page splits the stored education back into the
        // level picker and the details entry.
        Assert.Contains("picker education: Post Graduate [", After(screen, "tap Register", 2));
        Assert.Contains("entry education_details: MSc (", After(screen, "tap Register", 2));
        Assert.Contains("label lbl_message: Please check your internet connectivity", After(screen, "tap Update Profile Details"));
        // The second details update succeeds and moves on to the photo upload page.
        Assert.Contains("PhotoUpload.aspx?profile_id=1002", After(screen, "tap Update Profile Details", 2));
        var stored = s.Store.Profile("1002");
        Assert.Equal(("Anjali T", "Professor", "Post Graduate :-MSc"), (stored["Name"], stored["Designation"], stored["Education"]));
        // The edit keeps the password, so the saved login still continues; an '&' reads back as itself.
        string again = s.Run("1002", "tap Continue", "select li_menu 8");
        Assert.Contains("== Home", After(again, "tap Continue"));
        Assert.Contains("entry address: Hill View & Sons (", After(again, "select li_menu 8"));

        // Staff edit another profile from its details page, and their own (a marital status the picker lacks).
        s.SignIn("1000", "staff123");
        // Staff open profile 1003 from a list, change its height, and then update its details
        // twice: the first is refused because the seeded level is not a picker choice, and the
        // second picks Tech.Diploma.
        string staff = s.Run("1000", "tap Continue", "select li_menu 1", "select li_menu 2", "tap btnEdit", "type height 161", "tap Register",
            "tap Update Profile Details", "pick education Tech.Diploma", "tap Update Profile Details");
        Assert.Contains("entry name: Bincy Joseph", After(staff, "tap btnEdit"));
        Assert.Contains("label lbl_header: Profile Id : 1003", After(staff, "tap Register"));
        Assert.Equal("161", s.Store.Profile("1003")["Height"]);
        Assert.Contains("label lbl_message: **Please select education", After(staff, "tap Update Profile Details"));
        // Only the level changes, and the BCom details part is kept.
        Assert.Equal("Tech.Diploma :-BCom", s.Store.Profile("1003")["Education"]);
        // Staff find their own profile 1000 by search and open its edit form; Register is refused
        // because its stored marital status is not one of the picker's choices.
        string own = s.Run("1000", "tap Continue", "select li_menu 3", "type search_text 1000", "tap Search", "select li_menu 0", "tap btnEdit", "tap Register");
        Assert.Contains("ALERT Alert: **Please select marital status", After(own, "tap Register"));
    }
}
