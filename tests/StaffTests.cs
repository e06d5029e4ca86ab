/*
 * Tests the staff screens: the call list that steps through profiles' phone numbers with each
 * number's call history, suggestions made from a profile's matches with their status updates, and
 * the staff side of profile search. Every test signs in staff account 1000 and checks either
 * slices of the screen or the suggestions held in the server's Store. Suggest is the shared script
 * that creates the one suggestion the later steps work on.
 */
using static Tests.Session;

namespace Tests;

/// <summary>Calls and suggestions, and the staff's side of profile search.</summary>
public class StaffTests
{
    [Fact]
    public void Calls_show_each_number_with_its_own_whole_history()
    {
        using var s = new Session();
        s.SignIn("1000", "staff123");
        // Submitting feedback moves on to the next number, as Next Record does, so the three
        // screens show numbers ending 01, 02 and 03 in that order.
        string screen = s.Run("1000", "tap Continue", "select li_menu 4", "tap Update Call Status", "pick feedback Not attended the call",
            "tap Submit", "tap Next Record", "tap btnWhatsAppChat", "tap btnCall", "tap Home");
        string first = After(screen, "select li_menu 4");
        Assert.Contains("label lbl_phone: Phone     : 9847100001", first);
        Assert.Contains("label lbl_history: No previous history...", first);
        Assert.Contains("label lbl_feedback: Call Feedback from 9847100001", After(screen, "tap Update Call Status"));
        Assert.Contains("label lbl_phone: Phone     : 9847100002", After(screen, "tap Submit"));
        Assert.Contains("label lbl_phone: Phone     : 9847100003", After(screen, "tap Next Record"));
        // EndsWith shows that the history label is the last line of that screen.
        Assert.EndsWith("label lbl_history: No previous history...", After(screen, "tap Next Record"));
        // The chat link puts 91 in front of the number and carries URL-encoded text.
        Assert.Contains("OPEN https://wa.me/919847100003?text=Hi%2C", After(screen, "tap btnWhatsAppChat"));
        Assert.Contains("== Call", After(screen, "tap btnCall"));
        Assert.Contains("== Home", After(screen, "tap Home"));

        // A second call on the first number, then round the numbers to it again: both of its calls are listed.
        s.Run("1000", "tap Continue", "select li_menu 1", "select li_menu 0", "tap View Contact details", "tap btnCall", "tap Submit");
        // Four Next Record taps go through the numbers, and the fourth lands on the number ending
        // 01 again, so the list wraps round.
        string round = s.Run("1000", "tap Continue", "select li_menu 4", "tap Next Record", "tap Next Record", "tap Next Record", "tap Next Record");
        string history = After(round, "tap Next Record", 4);
        Assert.Contains("label lbl_phone: Phone     : 9847100001", history);
        // Each pair of \S+ stands for the date and time of a call, which change from run to run;
        // both calls on this number are listed, one per line.
        Assert.Matches(@"label lbl_history: Office Staff \S+ \S+ +: Not attended the call\n +Office Staff \S+ \S+ +: Waiting for response\n *\n", history);
    }

    /// <summary>The staff suggest Arun (1001) to Anjali (1002), from Anjali's matches.</summary>
    static string Suggest(Session s) => s.Run("1000", "tap Continue", "select li_menu 1", "select li_menu 1", "tap Match Cases", "tap Search",
        "select li_menu 0", "tap btnSuggestedTo");

    [Fact]
    public void Suggestions_list_details_and_status_updates()
    {
        using var s = new Session();
        s.SignIn("1000", "staff123");
        string made = Suggest(s);
        Assert.Contains("label lbl_selected_profile: Selected Profile : Anjali Thomas (1002)", After(made, "tap Match Cases"));
        Assert.Contains("label lbl_message: This profile is suggested to 1002", After(made, "tap btnSuggestedTo"));

        // There are four submits: an empty comment is refused, a comment with 3 days and
        // Processing is accepted, a non-ASCII comment fails to send, and Call later with the days
        // entry cleared and Hours picked is accepted.
        string screen = s.Run("1000", "tap Continue", "select li_menu 5", "select li_menu 0", "tap Submit",
            "type txtComments Called both", "type days 3", "pick processstatus Processing", "tap Submit",
            "type txtComments വിളിക്കുക", "tap Submit", "type txtComments Call later", "type days", "pick duration Hours", "tap Submit",
            "back", "back", "back", "select li_menu 6");
        string list = After(screen, "select li_menu 5");
        // Each suggestion lists both profiles with their payment and agreement state, and then its
        // status.
        Assert.Contains("[0]   Anjali Thomas (1002) Paid     No Aggrement\n        Arun Kumar (1001) Not Paid     No Aggrement\n        Status:Suggested", list);
        string details = After(screen, "select li_menu 0");
        Assert.Contains("label lbl_From_id: 1002", details);
        Assert.Contains("label lbl_name: Anjali Thomas", details);
        Assert.Contains("label lbl_name1: Arun Kumar", details);
        Assert.Contains(":Suggested:-Suggested by 1000", details);
        Assert.Contains("label lbl_message: Please enter status in comments...", After(screen, "tap Submit"));
        string updated = After(screen, "tap Submit", 2);
        // The status history puts the newest entry first, each written as date
        // time:status:-comment.
        Assert.Matches(@"label lbl_request_status: \S+ \S+:Processing:-Called both\n +\S+ \S+:Suggested:-Suggested by 1000", updated);
        Assert.Contains("picker processstatus: Processing", updated);
        // After a save, the Call After entry goes back to 0.
        Assert.Contains("entry days: 0 ", updated);
        // A status that can't be sent keeps its comment; an empty Call After counts as none.
        Assert.Contains("label lbl_message: Please check your internet connectivity", After(screen, "tap Submit", 3));
        Assert.Contains("entry txtComments: വിളിക്കുക (", After(screen, "tap Submit", 3));
        Assert.Matches(@"label lbl_request_status: \S+ \S+:Processing:-Call later\n", After(screen, "tap Submit", 4));
        // Menu item 6 lists the same suggestion, now showing its latest status.
        Assert.Contains("[0]   Anjali Thomas (1002)", After(screen, "select li_menu 6"));
        Assert.Contains("Status:Processing", After(screen, "select li_menu 6"));
    }

    /// <summary>Three days (the unit shown at first) are sent as 72 hours; three hours as 3.</summary>
    [Theory]
    [InlineData("show", 72)]
    [InlineData("pick duration Hours", 3)]
    public void Call_after_is_sent_in_hours(string unit, int hours)
    {
        using var s = new Session();
        s.SignIn("1000", "staff123");
        Suggest(s);
        // unit is either a plain show command, which leaves the default unit of days, or a pick of
        // Hours.
        s.Run("1000", "tap Continue", "select li_menu 5", "select li_menu 0", "type txtComments Wait", "type days 3", unit, "tap Submit");
        var suggestion = s.Store.Suggestions.Single();
        // callAfter minus updatedAt gives the hours that were sent: 3 days is 3 × 24 = 72 hours,
        // and 3 hours stays 3.
        Assert.Equal(TimeSpan.FromHours(hours), DateTimeOffset.Parse(suggestion["callAfter"]) - DateTimeOffset.Parse(suggestion["updatedAt"]));
    }

    [Fact]
    public void Staff_find_a_profiles_suggestions_by_search()
    {
        using var s = new Session();
        s.SignIn("1000", "staff123");
        Suggest(s);
        // Searching by id 1001 opens that profile's suggestions; searching by the name jos matches
        // two profiles, so a message is shown instead of a list.
        string screen = s.Run("1000", "tap Continue", "select li_menu 3", "type search_text 1001", "tap Suggested Profiles", "back",
            "select li_menu 3", "pick searchfield Name", "type search_text jos", "tap Suggested Profiles");
        Assert.Contains("== SuggestedProfiles", After(screen, "tap Suggested Profiles"));
        Assert.Contains("Arun Kumar (1001) Not Paid", After(screen, "tap Suggested Profiles"));
        Assert.Contains("label lbl_message: Multiple profiles found in this search condition", After(screen, "tap Suggested Profiles", 2));
    }
}
