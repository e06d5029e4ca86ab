/*
 * Checks the page that stores a contact mobile number and the refer-a-friend page, both reached
 * from the home menu of profile 1001. The saved number is read back on the staff call screen, and
 * the reference code is checked directly in the server's Store.
 */
using static Tests.Session;

namespace Tests;

/// <summary>A contact number, and referring friends.</summary>
public class ReferTests
{
    [Fact]
    public void Add_a_mobile_number_of_10_to_16_digits()
    {
        using var s = new Session();
        s.SignIn("1001", "arun123");
        // Submit is tried empty, with 9 digits and with 17 digits; the entry keeps only 16 of the
        // 17 typed digits, so the third submit saves a 16-digit number.
        string screen = s.Run("1001", "tap Continue", "select li_menu 13", "tap Submit", "type mobile_number 984710000", "tap Submit",
            "type mobile_number 98765432101234567", "tap Submit");
        Assert.Contains("label lbl_message: Please enter valid mobile number", After(screen, "tap Submit"));
        Assert.Contains("label lbl_message: Please enter valid mobile number", After(screen, "tap Submit", 2));
        Assert.Contains("entry mobile_number: 9876543210123456 ", After(screen, "type mobile_number 98765432101234567"));
        Assert.Contains("label lbl_message: Saved successfully...", After(screen, "tap Submit", 3));

        s.SignIn("1000", "staff123");
        // The staff call screen at home item 4 shows the newly saved number on its first record.
        Assert.Contains("label lbl_phone: Phone     : 9876543210123456", s.Run("1000", "tap Continue", "select li_menu 4"));
    }

    [Fact]
    public void Refer_shares_the_code_and_takes_a_reference_code_once()
    {
        using var s = new Session();
        s.SignIn("1001", "arun123");
        // Item 12 is opened twice: the code field is offered on the first visit but not on the
        // second, so a reference code can be submitted only once.
        string screen = s.Run("1001", "tap Continue", "select li_menu 12", "tap Refer your friends", "type txt_code RC1002", "tap Submit", "select li_menu 12");
        Assert.Contains("SHARE Demo Matrimonial: Welcome to Demo Matrimonial.", After(screen, "tap Refer your friends"));
        // The shared text carries the profile's own code, RC followed by its id 1001.
        Assert.Contains("Use reference code : RC1001 to get 3 points", After(screen, "tap Refer your friends"));
        Assert.Contains("entry txt_code:", After(screen, "select li_menu 12"));
        string sent = After(screen, "tap Submit");
        Assert.Contains("ALERT Alert: Reference code send for process.. [OK]", sent);
        Assert.Contains("== Home", sent);
        // Store reads the server's data directly, which confirms that the submitted code was saved
        // on profile 1001.
        Assert.Equal("RC1002", s.Store.Profile("1001")["Code"]);
        Assert.DoesNotContain("txt_code", After(screen, "select li_menu 12", 2));
    }
}
