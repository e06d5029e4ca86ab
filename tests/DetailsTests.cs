/*
 * Tests of the profile details screen, driven end to end through Session: each test signs a phone
 * in, replays a script of commands with Run, and slices the printed transcript with After to check
 * what one step displayed. The store behind the site is then read directly to confirm the
 * server-side effects, such as status, points and paid flags. Each test builds its own Session in
 * a using block, so seeded data changed by one test does not reach another.
 */
using static Tests.Session;

namespace Tests;

/// <summary>A profile's details, its gallery, messages, and feedback after a call.</summary>
public class DetailsTests
{
    [Fact]
    public async Task A_member_sees_details_horoscope_photos_and_may_express_interest_or_pay()
    {
        using var s = new Session();
        // The horoscope as saved on the site's horoscope page.
        await new HttpClient().PostAsync(s.Url + "/Horoscope.aspx?profile_id=1002", new FormUrlEncodedContent(new Dictionary<string, string>
            { ["star"] = "Rohini", ["horoscopeType"] = "Papam", ["shishtadasa"] = "Chandra 4y", ["birthTime"] = "06:30" }));
        s.SignIn("1001", "arun123");
        // The second "select li_menu 0" opens a profile from the list that the first selection
        // brought up. Express Interest is tapped before Payment so both results land in one
        // transcript.
        string screen = s.Run("1001", "tap Continue", "select li_menu 0", "select li_menu 0", "tap Express Interest", "tap Payment is Pending");
        // The count picks the second occurrence of the command, which is the details screen rather
        // than the list.
        string details = After(screen, "select li_menu 0", 2);
        Assert.Contains("label lbl_gender: Gender : Female", details);
        Assert.Contains("label lbl_star: Star : Rohini", details);
        Assert.Contains("label lbl_birth_time: Birth Time : 06:30", details);
        Assert.Contains("image img_profile: " + s.Url + "/ProfilePhotos/1.png", details);
        Assert.Contains("image img_profile3: " + s.Url + "/ProfilePhotos/3.png", details);
        Assert.Contains("button btnPayment: Payment is Pending", details);
        // An unpaid member viewing another profile gets no address, edit or phone controls; only
        // the payment prompt is offered.
        Assert.DoesNotContain("btnViewAddress", details);
        Assert.DoesNotContain("btnEdit", details);
        Assert.DoesNotContain("lbl_phone:", details);
        string interest = After(screen, "tap Express Interest");
        Assert.Contains("label lbl_message: Your interest shared with this profile...", interest);
        // Once interest is shared, the button is gone from the redrawn screen, so it cannot be
        // sent twice.
        Assert.DoesNotContain("btnExpressInterest", interest);
        Assert.Contains("== Payments", After(screen, "tap Payment is Pending"));
    }

    [Fact]
    public void Approving_a_referred_profile_gives_its_referrer_contact_views()
    {
        using var s = new Session();
        s.SignIn("1000", "staff123");
        // Staff open the pending-approval list, where profile 1005 is the only entry, then approve
        // it.
        string staff = s.Run("1000", "tap Continue", "select li_menu 0", "select li_menu 0", "tap btnApprove");
        Assert.Contains("button btnApprove: Approve", After(staff, "select li_menu 0", 2));
        Assert.Contains("label lbl_message: Profile 1005 approved successfully", After(staff, "tap btnApprove"));
        // Approval is checked in the store as well as on screen: UserStatus becomes "0".
        Assert.Equal("0", s.Store.Profile("1005")["UserStatus"]);

        s.SignIn("1001", "arun123");
        // Arun's second menu entry lists the referred profile's contact, which opens without a
        // payment button because the approval granted contact views.
        string member = s.Run("1001", "tap Continue", "select li_menu 0", "select li_menu 1", "tap View Contact details", "tap btnWhatsAppChat");
        Assert.DoesNotContain("btnPayment", After(member, "select li_menu 1"));
        string contact = After(member, "tap View Contact details");
        Assert.Contains("label lbl_phone: Phone     : 9847100003", contact);
        Assert.Contains("label lbl_address: Address : Green House, Thrissur, Kerala, India", contact);
        Assert.Contains("OPEN https://wa.me/919847100003?text=Hi%2C", After(member, "tap btnWhatsAppChat"));
        // After one contact view, the referrer's Points read "2" in the store.
        Assert.Equal("2", s.Store.Profile("1001")["Points"]);
        // A fresh Run starts at the home menu again, where entry 5 now counts one viewed contact.
        Assert.Contains("[5] Contact Details Viewed | 1", s.Run("1001", "tap Continue"));
    }

    [Fact]
    public void Staff_share_mark_paid_resend_upload_and_delete()
    {
        using var s = new Session();
        s.SignIn("1000", "staff123");
        // Staff open All Profiles and then the first profile, and run every staff action on it in
        // a single script.
        string screen = s.Run("1000", "tap Continue", "select li_menu 1", "select li_menu 0", "tap Share This Profile Details",
            "tap Paid Rs 1000", "tap Resend Password", "tap Upload Photo");
        Assert.Contains("label lbl_created_by: Demo Matrimonial( Online Registration )", After(screen, "select li_menu 0"));
        string share = After(screen, "tap Share This Profile Details");
        // The share text carries the site name, the website, the profile ID and the support
        // number.
        Assert.Contains("SHARE Demo Matrimonial: Website http://127.0.0.1:5080", share);
        Assert.Contains("Profile ID : 1001", share);
        Assert.Contains("For more details call or whatsapp support team 9800000002", share);
        Assert.Contains("label lbl_message: Payment details updated...", After(screen, "tap Paid Rs 1000"));
        Assert.Contains("label lbl_message: Password send to 9847100001", After(screen, "tap Resend Password"));
        Assert.Contains("webview web_page: " + s.Url + "/PhotoUpload.aspx?profile_id=1001", After(screen, "tap Upload Photo"));

        // The second run reopens the same profile so the payment marked earlier shows in its
        // details; btnDelete is tapped last because deleting returns to Home.
        string again = s.Run("1000", "tap Continue", "select li_menu 1", "select li_menu 0", "tap btnDelete");
        string paid = After(again, "select li_menu 0", 1);
        Assert.Contains("label lbl_created_by: Paid to Demo Matrimonial( Online Registration )", paid);
        Assert.Contains("label lbl_Payment_details: Office Staff (1000)Amount is 1000 (", paid);
        // Once the profile is marked paid, the Paid button is no longer offered.
        Assert.DoesNotContain("btnPaid", paid);
        string deleted = After(again, "tap btnDelete");
        Assert.Contains("ALERT Alert: Profle deleted successfully [OK]", deleted);
        Assert.Contains("== Home", deleted);
        // Deletion sets UserStatus to "4" in the store rather than removing the profile.
        Assert.Equal("4", s.Store.Profile("1001")["UserStatus"]);
    }

    [Fact]
    public void Gallery_steps_with_wrap_around_and_photos_zoom()
    {
        using var s = new Session();
        s.SignIn("1001", "arun123");
        string screen = s.Run("1001", "tap Continue", "select li_menu 0", "select li_menu 0", "tap img_profile",
            "tap img_left", "tap img_right", "tap img_right", "back", "pinch img_profile2 2.5", "pinch img_profile2 0.1");
        string first = After(screen, "tap img_profile");
        Assert.Contains("image img_profile_pic: " + s.Url + "/ProfilePhotos/1.png", first);
        Assert.Contains("label lbl_cnt: 1/3", first);
        string last = After(screen, "tap img_left");
        Assert.Contains("image img_profile_pic: " + s.Url + "/ProfilePhotos/3.png", last);
        Assert.Contains("label lbl_cnt: 3/3", last);
        Assert.Contains("label lbl_cnt: 1/3", After(screen, "tap img_right"));
        Assert.Contains("label lbl_cnt: 2/3", After(screen, "tap img_right", 2));
        Assert.Contains("image img_profile2: " + s.Url + "/ProfilePhotos/2.png (zoom 2.5)", After(screen, "pinch img_profile2 2.5"));
        // After a pinch of 0.1 the zoom suffix is gone and the line ends straight after the URL.
        Assert.Contains("image img_profile2: " + s.Url + "/ProfilePhotos/2.png\n", After(screen, "pinch img_profile2 0.1"));
    }

    [Fact]
    public void Messages_read_a_conversation_and_send_one()
    {
        using var s = new Session();
        s.SignIn("1001", "arun123");
        // Arun sends a message first so Anjali's inbox has a conversation to open.
        s.Run("1001", "tap Continue", "select li_menu 0", "select li_menu 0", "tap Send Messages", "type txt_message Hello Anjali", "tap Send");
        s.SignIn("1002", "anjali123");
        // The first Send is tapped with an empty box, and only the second sends text.
        string screen = s.Run("1002", "tap Continue", "select li_menu 4", "select li_menu 0", "tap Send", "type txt_message Hi Arun", "tap Send");
        Assert.Contains("label lbl_messages: \n    Arun Kumar: Hello Anjali\nwebview", After(screen, "select li_menu 0"));
        Assert.Contains("label lbl_messages: \n    Arun Kumar: Hello Anjali\n    Anjali Thomas: Hi Arun\n", After(screen, "tap Send", 2));
        // Apart from the echoed command, the screen after the empty Send is identical to the
        // opened conversation, so an empty message adds nothing.
        Assert.Equal(After(screen, "select li_menu 0").Replace("> select li_menu 0", ""), After(screen, "tap Send").Replace("> tap Send", ""));
    }

    [Fact]
    public void Call_feedback_after_calling_a_profile()
    {
        // Arun's one photo is not flagged as his profile photo.
        using var s = new Session(seed => seed.Replace("\"ProfileId\": \"1001\", \"ProfileImg\": \"1\"", "\"ProfileId\": \"1001\", \"ProfileImg\": \"0\""));
        s.SignIn("1000", "staff123");
        string screen = s.Run("1000", "tap Continue", "select li_menu 1", "select li_menu 0", "tap View Contact details", "tap btnCall",
            "tap img_profile", "back", "pick feedback Not interested", "tap Submit");
        Assert.Contains("label lbl_feedback: Call Feedback from Arun Kumar", After(screen, "tap btnCall"));
        // The unflagged photo still opens as the single gallery entry.
        Assert.Contains("label lbl_cnt: 1/1", After(screen, "tap img_profile"));
        Assert.Contains("label lbl_profile_id: Profile ID : 1001", After(screen, "tap Submit"));
        Assert.Contains("== ProfileDetails", After(screen, "tap Submit"));
        // Call records are paged one per Next Record; the fourth page is checked for the staff
        // caller and the chosen reason.
        string calls = s.Run("1000", "tap Continue", "select li_menu 4", "tap Next Record", "tap Next Record", "tap Next Record", "tap Next Record");
        Assert.Contains("Office Staff ", After(calls, "tap Next Record", 4));
        Assert.Contains(" : Not interested", After(calls, "tap Next Record", 4));
    }
}
