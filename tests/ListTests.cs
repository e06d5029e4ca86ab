/*
 * Drives the phone app against a fresh server in each test to check the home menu's profile lists,
 * the search-criteria page with its saved searches, and the profile search by id, name or phone.
 * Each test signs a profile in on its own phone folder, then gives Run a script of taps, picks and
 * typed text. After cuts the captured screen text down to what followed the nth use of a command,
 * and the assertions look for label, picker or list lines in that slice. Later Runs on the same
 * phone start from the saved login, so they begin with tap Continue.
 */
using static Tests.Session;

namespace Tests;

/// <summary>Profile lists, searching and saved searches, profile search.</summary>
public class ListTests
{
    [Fact]
    public void Lists_per_menu_open_details_messages_and_photos()
    {
        // Each test builds its own Session, so the server and phone folders start from the seed
        // data and are removed when the using scope ends.
        using var s = new Session();
        // Signing in first saves the login in the phone folder named 1001, which is why the script
        // opens with tap Continue rather than the login page.
        s.SignIn("1001", "arun123");
        // Menu item 0 is selected twice: the first opens the matching list from home, the second
        // opens the first entry in it, and the later taps act on that opened profile.
        string screen = s.Run("1001", "tap Continue", "select li_menu 0", "select li_menu 0", "tap Express Interest",
            "tap Send Messages", "type txt_message Hello", "tap Send");
        // With nth left at 1, this slice holds the list screen, not the details page opened by the
        // second identical command.
        string matching = After(screen, "select li_menu 0");
        Assert.Contains("[0] 1002 Anjali Thomas (26 year),  Unmarried, 162cm,Christian, Roman Catholic,  Kottayam, Post Graduate :-MSc", matching);
        Assert.Contains("[1] 1003 Bincy Joseph", matching);
        // nth 2 picks the screen after the second selection, which is the details page of profile
        // 1002.
        Assert.Contains("label lbl_profile_id: Profile ID : 1002", After(screen, "select li_menu 0", 2));

        // This second Run restarts the app on the same phone, and the home menu now counts the
        // message sent above.
        string again = s.Run("1001", "tap Continue", "select li_menu 4", "select li_menu 0", "back", "back", "select li_menu 2", "tapimage li_menu 0");
        Assert.Contains("[4] Messages | 1", After(again, "tap Continue"));
        Assert.Contains("[0] 1002 Anjali Thomas", After(again, "select li_menu 4"));
        Assert.Contains("== Messages", After(again, "select li_menu 0"));
        Assert.Contains("[0] 1002 Anjali Thomas", After(again, "select li_menu 2"));
        // tapimage on the first entry opens its photos, and the counter 1/3 shows the first of
        // three.
        Assert.Contains("label lbl_cnt: 1/3", After(again, "tapimage li_menu 0"));

        // Profile 1002 signs in on its own phone folder, so phone 1001's saved login is left as it
        // was.
        s.SignIn("1002", "anjali123");
        // back returns to home between the two menus, so After on each select gets a separate
        // list.
        string her = s.Run("1002", "tap Continue", "select li_menu 1", "back", "select li_menu 3");
        Assert.Contains("[0] 1001 Arun Kumar", After(her, "select li_menu 1"));
        Assert.Contains("[0] 1001 Arun Kumar", After(her, "select li_menu 3"));
    }

    [Fact]
    public void Search_from_a_profile_save_it_list_it_and_clear_it()
    {
        // The criteria page is opened twice: once to check its defaults and cancel back to home,
        // and once to search and save.
        using var s = new Session();
        s.SignIn("1001", "arun123");
        string screen = s.Run("1001", "tap Continue", "select li_menu 6", "tap Cancel", "select li_menu 7", "back", "select li_menu 6", "tap Search and Save");
        // nth 1 reads the first visit, so these checks are the defaults the page shows for profile
        // 1001 before anything is picked.
        string criteria = After(screen, "select li_menu 6");
        Assert.Contains("picker maritalstatus: Unmarried", criteria);
        Assert.Contains("picker caste: Roman Catholic", criteria);
        // The trailing space in these expected strings ends the match at the value, so 22 can't
        // match a longer number such as 220.
        Assert.Contains("picker Age1: 22 ", criteria);
        Assert.Contains("picker Age2: 29 ", criteria);
        Assert.Contains("picker Height1: 154 ", criteria);
        Assert.Contains("picker Height2: 174 ", criteria);
        Assert.Contains("picker district: All District ", criteria);
        Assert.Contains("== Home", After(screen, "tap Cancel"));
        string found = After(screen, "tap Search and Save");
        Assert.Contains("[0] 1002 Anjali Thomas", found);
        Assert.Contains("[1] 1003 Bincy Joseph", found);

        string saved = s.Run("1001", "tap Continue", "select li_menu 16", "tap Clear Search Results");
        // Menu item 16 exists only once a search has been saved; its title names whom the search
        // was for, and its count of 2 matches the two results found above.
        Assert.Contains("[16] Arun Kumar (1001) | 2", After(saved, "tap Continue"));
        string results = After(saved, "select li_menu 16");
        Assert.Contains("label lbl_sitename: Search result for Arun Kumar (1001)", results);
        Assert.Contains("label lbl_site_contact_info: Caste :Roman Catholic  District :All District  Age :22 to 29  Height :154cm to 174cm", results);
        Assert.Contains("[1] 1003 Bincy Joseph", results);
        // After clearing, no line with [16] is left on the screen, so the saved-search entry is
        // gone from the menu.
        Assert.DoesNotContain("[16]", After(saved, "tap Clear Search Results"));

        // A profile with no height: its heights are left for the user to choose.
        using var t = new Session(seed => seed.Replace("\"Height\": \"160\"", "\"Height\": \"\""));
        t.SignIn("1003", "bincy123");
        // With no stored height, both height pickers are chosen by hand, and the range 170 to 180
        // finds profile 1001.
        string chosen = t.Run("1003", "tap Continue", "select li_menu 6", "pick Height1 170", "pick Height2 180", "tap Search");
        Assert.Contains("[0] 1001 Arun Kumar", After(chosen, "tap Search"));
    }

    [Fact]
    public void A_saved_search_remembers_whom_it_was_for()
    {
        using var s = new Session();
        s.SignIn("1000", "staff123");
        // Staff open profile 1002 from a list, run its Match Cases search and save it; nothing is
        // asserted on this run, since only the saved search is used next.
        s.Run("1000", "tap Continue", "select li_menu 1", "select li_menu 1", "tap Match Cases", "tap Search and Save");
        string screen = s.Run("1000", "tap Continue", "select li_menu 10", "select li_menu 1");
        // The saved entry is titled with profile 1002, the profile the search was made for, not
        // with the staff account that saved it.
        Assert.Contains("[10] Anjali Thomas (1002) | 2", After(screen, "tap Continue"));
        Assert.Contains("[1] 1004 Joseph Mathew", After(screen, "select li_menu 10"));
        // Opening a result offers to send it to 1002, so the saved search keeps its target
        // profile.
        Assert.Contains("button btnSuggestedTo: Send to profile Id 1002", After(screen, "select li_menu 1"));
    }

    [Fact]
    public void Profile_search_by_id_name_or_phone()
    {
        using var s = new Session();
        s.SignIn("1001", "arun123");
        // Three searches run in one session, each going back home and reopening menu item 7: by id
        // (the field shown first), by Name, and by Phone Number.
        string screen = s.Run("1001", "tap Continue", "select li_menu 7", "type search_text 1002", "tap Search", "back",
            "select li_menu 7", "pick searchfield Name", "type search_text jos", "tap Search", "back",
            "select li_menu 7", "pick searchfield Phone Number", "type search_text 9847100003", "tap Search");
        // A member's search page has no Suggested Profiles button; the staff page in the test
        // below does.
        Assert.DoesNotContain("btn_Suggested_Profiles", After(screen, "select li_menu 7"));
        Assert.Contains("[0] 1002 Anjali Thomas", After(screen, "tap Search"));
        Assert.Contains("label lbl_search_text: Enter Name", After(screen, "pick searchfield Name"));
        // The name search for jos matches two profiles, and both are listed in id order.
        string byName = After(screen, "tap Search", 2);
        Assert.Contains("[0] 1003 Bincy Joseph", byName);
        Assert.Contains("[1] 1004 Joseph Mathew", byName);
        Assert.Contains("[0] 1003 Bincy Joseph", After(screen, "tap Search", 3));
    }

    /// <summary>
    /// Each row's text is one character shorter than the shortest text accepted in the search test
    /// above: 3 digits of an id, 2 letters, 9 digits of a phone.
    /// </summary>
    [Theory]
    [InlineData("Profile Id", "100", "Please enter valid Profile Id and try again...")]
    [InlineData("Name", "jo", "Please enter valid Name and try again...")]
    [InlineData("Phone Number", "984710000", "Please enter valid Phone number and try again...")]
    public void Profile_search_refuses_short_text(string field, string text, string message)
    {
        using var s = new Session();
        s.SignIn("1000", "staff123");
        string screen = s.Run("1000", "tap Continue", "select li_menu 3", "pick searchfield " + field, "type search_text " + text,
            "tap Search", "tap Suggested Profiles");
        Assert.Contains("label lbl_message: " + message, After(screen, "tap Search"));
        // Tapping Suggested Profiles with the refused text leaves the app on the ProfileSearch
        // page.
        Assert.Contains("== ProfileSearch", After(screen, "tap Suggested Profiles"));
    }
}
