/*
 * Shows one suggestion that pairs two profiles side by side. Staff can phone or message either
 * person and record a status update with comments. The constructor saves the suggestion id, fills
 * the header and calls BindSuggestionDetails. That method runs BindHistory first, because
 * BindHistory writes the two profile ids into lbl_From_id and lbl_To_id, and the profile lookups
 * then read those labels. Phone labels keep a spaced prefix that the call and chat handlers strip
 * off. Saving a status reloads the history, and the back button opens the suggestions list
 * modally.
 */
using System;
using System.Net;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Plugin.Share;
using Plugin.Share.Abstractions;
using System.Xml;
using System.Threading.Tasks;
using Xamarin.Forms.OpenWhatsApp;
using Xamarin.Essentials;

namespace Matrimonial
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SuggestionDetails : ContentPage
    {
        /// <summary>
        /// Kept after construction so that status updates and history reloads can use the same
        /// suggestion.
        /// </summary>
        string suggestion_id;
        public SuggestionDetails(string id)
        {
            InitializeComponent();
            // BindHistory reads this field rather than a parameter, so the assignment has to
            // happen before the call below.
            suggestion_id = id;
            LoadHeader();
            BindSuggestionDetails(id);
        }
        public void LoadHeader()
        {
            lbl_sitename.Text = App.SiteName;
            lbl_site_contact_info.Text = App.OfficeAddress;
            LoadLogo();
        }
        public void LoadLogo()
        {
            // The logo address has the form "<api_url>/<SiteId>.png", so each site can have its
            // own logo on the server.
            string logo_path = App.api_url + "/" + App.SiteId + ".png";
            HttpWebResponse response = null;
            var request = (HttpWebRequest)WebRequest.Create(logo_path);

            // A HEAD request checks that the logo exists without downloading the image body.
            request.Method = "HEAD";

            try
            {
                // GetResponse throws a WebException for error statuses such as 404, and that sends
                // control to the fallback logo. On success the real logo is loaded and cached.
                response = (HttpWebResponse)request.GetResponse();
                img_logo.Source = new UriImageSource { Uri = new Uri(logo_path), CachingEnabled = true };
            }
            catch (WebException)
            {
                // Only a WebException switches to the shared default logo. Any other exception is
                // not caught here.
                img_logo.Source = App.api_url + "/Logo/0.png";
            }
            finally
            {
                // Don't forget to close your response.
                if (response != null)
                {
                    // Closing the response releases the connection even after the fallback path
                    // has run.
                    response.Close();
                }
            }
        }
        public void BindSuggestionDetails(string id)
        {
            CallAPI api = new CallAPI();
            XmlDocument xmldoc;
            // BindHistory must run first because it fills the From and To id labels that the two
            // lookups below read.
            BindHistory();
            int count = 0;
            xmldoc = api.ProfileDetails(lbl_From_id.Text);
            if (xmldoc != null)
            {
                // Fields are filled only when exactly one Id element comes back. With zero or
                // several, the labels keep their XAML text.
                count = xmldoc.GetElementsByTagName("Id").Count;
                if (count == 1)
                {
                    lbl_name.Text = CheckXMLNode(xmldoc.GetElementsByTagName("Name")[0]);
                    // Gives, for example, " (28 Year)" for an Age of 28, or " ( Year)" when the
                    // tag is missing.
                    lbl_age.Text = " (" + CheckXMLNode(xmldoc.GetElementsByTagName("Age")[0]) + " Year)";
                    lbl_profile_id.Text = "Profile ID : " + CheckXMLNode(xmldoc.GetElementsByTagName("Id")[0]);
                    string gender = "Male";
                    // Only the value "1" shows Female. Any other value, including a missing tag,
                    // shows Male.
                    if (CheckXMLNode(xmldoc.GetElementsByTagName("Gender")[0]) == "1")
                        gender = "Female";
                    lbl_gender.Text = "Gender : " + gender;
                    lbl_marital_status.Text = CheckXMLNode(xmldoc.GetElementsByTagName("MaritalStatus")[0]);
                    lbl_religion.Text = "Religion : " + CheckXMLNode(xmldoc.GetElementsByTagName("Religion")[0]);
                    lbl_caste.Text = "Caste : " + CheckXMLNode(xmldoc.GetElementsByTagName("Caste")[0]);
                    lbl_dob.Text = "DOB : " + CheckXMLNode(xmldoc.GetElementsByTagName("DOB")[0]);
                    lbl_height.Text = "Height : " + CheckXMLNode(xmldoc.GetElementsByTagName("Height")[0]) + "cm";
                    lbl_complexion.Text = "Complexion : " + CheckXMLNode(xmldoc.GetElementsByTagName("Complexion")[0]);
                    lbl_any_health_problem.Text = "Health Problem : " + CheckXMLNode(xmldoc.GetElementsByTagName("HealthProblem")[0]);
                    // The spacing in this prefix must match the string that the call and chat
                    // handlers remove, or the number they dial keeps the prefix.
                    lbl_phone.Text = "Phone     : " + CheckXMLNode(xmldoc.GetElementsByTagName("Phone")[0]);
                    lbl_email.Text = "EMail      : " + CheckXMLNode(xmldoc.GetElementsByTagName("EMail")[0]);
                    // The four address parts are joined with commas, so missing parts leave empty
                    // gaps such as "Address : 12 Main, , X, Y".
                    lbl_address.Text = "Address : " + CheckXMLNode(xmldoc.GetElementsByTagName("Address")[0]);
                    lbl_address.Text += ", " + CheckXMLNode(xmldoc.GetElementsByTagName("District")[0]);
                    lbl_address.Text += ", " + CheckXMLNode(xmldoc.GetElementsByTagName("State")[0]);
                    lbl_address.Text += ", " + CheckXMLNode(xmldoc.GetElementsByTagName("Country")[0]);
                    lbl_education.Text = "Education : " + CheckXMLNode(xmldoc.GetElementsByTagName("Education")[0]);
                    lbl_designation.Text = "Designation : " + CheckXMLNode(xmldoc.GetElementsByTagName("Designation")[0]);
                    lbl_monthlyincome.Text = "MonthlyIncome : " + CheckXMLNode(xmldoc.GetElementsByTagName("MonthlyIncome")[0]);
                    // The call and chat icons get an image only after a profile has loaded, so
                    // they stay blank otherwise.
                    btnCall.Source = App.api_url + "/images/phone.png";
                    btnWhatsAppChat.Source = App.api_url + "/images/whatsapp.png";
                }
            }
            // The second profile is filled the same way into the labels ending in 1. It is not
            // affected by whether the first lookup succeeded.
            xmldoc = api.ProfileDetails(lbl_To_id.Text);
            if (xmldoc != null)
            {
                count = xmldoc.GetElementsByTagName("Id").Count;
                if (count == 1)
                {
                    lbl_name1.Text = CheckXMLNode(xmldoc.GetElementsByTagName("Name")[0]);
                    lbl_age1.Text = " (" + CheckXMLNode(xmldoc.GetElementsByTagName("Age")[0]) + " Year)";
                    lbl_profile_id1.Text = "Profile ID : " + CheckXMLNode(xmldoc.GetElementsByTagName("Id")[0]);
                    string gender = "Male";
                    if (CheckXMLNode(xmldoc.GetElementsByTagName("Gender")[0]) == "1")
                        gender = "Female";
                    lbl_gender1.Text = "Gender : " + gender;
                    lbl_marital_status1.Text = CheckXMLNode(xmldoc.GetElementsByTagName("MaritalStatus")[0]);
                    lbl_religion1.Text = "Religion : " + CheckXMLNode(xmldoc.GetElementsByTagName("Religion")[0]);
                    lbl_caste1.Text = "Caste : " + CheckXMLNode(xmldoc.GetElementsByTagName("Caste")[0]);
                    lbl_dob1.Text = "DOB : " + CheckXMLNode(xmldoc.GetElementsByTagName("DOB")[0]);
                    lbl_height1.Text = "Height : " + CheckXMLNode(xmldoc.GetElementsByTagName("Height")[0]) + "cm";
                    lbl_complexion1.Text = "Complexion : " + CheckXMLNode(xmldoc.GetElementsByTagName("Complexion")[0]);
                    lbl_any_health_problem1.Text = "Health Problem : " + CheckXMLNode(xmldoc.GetElementsByTagName("HealthProblem")[0]);
                    lbl_phone1.Text = "Phone     : " + CheckXMLNode(xmldoc.GetElementsByTagName("Phone")[0]);
                    lbl_email1.Text = "EMail      : " + CheckXMLNode(xmldoc.GetElementsByTagName("EMail")[0]);
                    lbl_address1.Text = "Address : " + CheckXMLNode(xmldoc.GetElementsByTagName("Address")[0]);
                    lbl_address1.Text += ", " + CheckXMLNode(xmldoc.GetElementsByTagName("District")[0]);
                    lbl_address1.Text += ", " + CheckXMLNode(xmldoc.GetElementsByTagName("State")[0]);
                    lbl_address1.Text += ", " + CheckXMLNode(xmldoc.GetElementsByTagName("Country")[0]);
                    lbl_education1.Text = "Education : " + CheckXMLNode(xmldoc.GetElementsByTagName("Education")[0]);
                    lbl_designation1.Text = "Designation : " + CheckXMLNode(xmldoc.GetElementsByTagName("Designation")[0]);
                    lbl_monthlyincome1.Text = "MonthlyIncome : " + CheckXMLNode(xmldoc.GetElementsByTagName("MonthlyIncome")[0]);
                    btnCall1.Source = App.api_url + "/images/phone.png";
                    btnWhatsAppChat1.Source = App.api_url + "/images/whatsapp.png";
                }
            }
        }
        async void btnCall_OnClicked(object sender, System.EventArgs e)
        {
            // The prefix is stripped to leave the bare number, so "Phone     : 98765" becomes
            // "98765".
            if (!string.IsNullOrEmpty(lbl_phone.Text))
            {
                var mob_number = lbl_phone.Text.Replace("Phone     : ","");
                await Call(mob_number);
            }
        }

        async void btnCall1_OnClicked(object sender, System.EventArgs e)
        {
            if (!string.IsNullOrEmpty(lbl_phone1.Text))
            {
                var mob_number = lbl_phone1.Text.Replace("Phone     : ", "");
                await Call(mob_number);
            }
        }

        /// <summary>
        /// Dialer errors are swallowed, so on a device without a dialer the tap does nothing
        /// visible.
        /// </summary>
        public async Task Call(string number)
        {
            try
            {
                PhoneDialer.Open(number);
            }
            catch (FeatureNotSupportedException)
            {
                // Phone Dialer is not supported on this device.
            }
            catch (Exception)
            {
                // Other error has occurred.
            }
        }
        async void btnWhatsAppChat_OnClicked(object sender, System.EventArgs e)
        {
            try
            {
                // "91" is put in front of the stripped number, so "98765" becomes "9198765". A
                // failure is shown to the user in an alert instead of being ignored.
                Chat.Open("91" + lbl_phone.Text.Replace("Phone     : ", ""), "Hi,");
            }
            catch (Exception ex)
            {
                await DisplayAlert("Error", ex.Message, "OK");
            }
        }

        async void btnWhatsAppChat1_OnClicked(object sender, System.EventArgs e)
        {
            try
            {
                Chat.Open("91"+lbl_phone1.Text.Replace("Phone     : ", ""), "Hi,");
            }
            catch (Exception ex)
            {
                await DisplayAlert("Error", ex.Message, "OK");
            }
        }
        public string CheckXMLNode(XmlNode node)
        {
            try
            {
                // GetElementsByTagName(...)[0] gives null when the tag is absent. The exception
                // that follows is caught below, so a missing field shows as an empty string
                // instead of stopping the page. The node's text is read, so "&amp;" shows as "&".
                return node.InnerText;
            }
            catch (Exception)
            {
                return "";
            }
        }
        private void SuggestedProfile_OnClicked(object sender, EventArgs e)
        {
            // A comment is required before anything is sent. Focus moves to the box so the user
            // can type it straight away.
            if (string.IsNullOrEmpty(txtComments.Text))
            {
                lbl_message.Text = "Please enter status in comments...";
                txtComments.Focus();
            }
            else
            {
                int call_after_hr = 0;
                // An empty or non-numeric duration counts as 0, as the field starts.
                int.TryParse(days.Text, out int call_after);
                // Index 0 reads the number as days and converts it to hours, so 2 gives 48. Any
                // other index sends the number as hours.
                if (duration.SelectedIndex == 0)
                    call_after_hr = call_after * 24;
                else
                    call_after_hr = call_after;
                CallAPI api = new CallAPI();
                // The index is sent as the status code and the item text as its label, so the
                // server gets both the number and the wording staff saw. A failed update keeps
                // the inputs for another try.
                if (api.SuggestionStatusUpdation(suggestion_id,processstatus.SelectedIndex.ToString(), processstatus.SelectedItem.ToString(),txtComments.Text,call_after_hr) == 0)
                {
                    lbl_message.Text = "Please check your internet connectivity or try after some time";
                    return;
                }
                // The inputs and the message are reset and the history is reloaded so the new
                // entry appears at once.
                lbl_message.Text = "";
                txtComments.Text = "";
                // The duration goes back to "0", the same value a blank or bad entry is parsed as.
                days.Text = "0";
                BindHistory();
            }
        }
        public void BindHistory()
        {
            CallAPI api = new CallAPI();
            XmlDocument xmldoc = api.SuggestionDetails(suggestion_id);
            if (xmldoc != null)
            {
                // The lowercase "id" tag is counted here; each history entry carries one. With no
                // entries, the labels and picker are left untouched.
                int count = xmldoc.GetElementsByTagName("id").Count;
                if (count > 0)
                {
                    // Cleared before rebuilding, so a reload after a save does not repeat earlier
                    // lines.
                    lbl_request_status.Text = "";
                    // The From and To ids and the picker's status come from the first entry only.
                    lbl_From_id.Text = CheckXMLNode(xmldoc.GetElementsByTagName("profileIdFrom")[0]);
                    lbl_To_id.Text = CheckXMLNode(xmldoc.GetElementsByTagName("ProfileIdTo")[0]);
                    // The status number from the first entry selects the picker item at that
                    // index.
                    processstatus.SelectedIndex =int.Parse(CheckXMLNode(xmldoc.GetElementsByTagName("status")[0]));
                    for (int k = 0; k < count; k++)
                    {
                        // Each entry adds one line in the form "<time>:<status_text>:-<comments>".
                        // The k-th element of each tag is taken, so the tags are assumed to line
                        // up by entry.
                        lbl_request_status.Text += FormatDate(CheckXMLNode(xmldoc.GetElementsByTagName("created_at")[k])) + ":" + CheckXMLNode(xmldoc.GetElementsByTagName("status_text")[k]) + ":-" + CheckXMLNode(xmldoc.GetElementsByTagName("comments")[k]) + Environment.NewLine;
                    }
                }
            }
        }
        public string FormatDate(string dt)
        {
            // Removes only the "+05:30" offset and turns every "T" into a space, so
            // "…T10:15:00+05:30" becomes "… 10:15:00". Other offsets stay in the text.
            return dt.Replace("+05:30", "").Replace("T", " ");
        }
        protected override bool OnBackButtonPressed()
        {
            base.OnBackButtonPressed();
            // The list page is pushed as a new modal instead of popping this page. Returning true
            // stops the default back navigation.
            Navigation.PushModalAsync(new SuggestedProfiles());
            return true;
        }
    }
}
