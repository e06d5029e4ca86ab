/*
 * Builds a profile search page that shows the site name, contact details and a logo, and lets the
 * user pick a search field and enter a value. Picking a field switches the keyboard and prompt
 * label. Both buttons check a minimum length for the chosen field, then map the display name to a
 * query field name. The Search button opens ProfileList with the query. The Suggested Profiles
 * button calls CallAPI first and opens SuggestedProfiles only when exactly one profile matches.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Xml;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Matrimonial
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ProfileSearch : ContentPage
    {
        /// <summary>
        /// Replaced with a new empty list each time a suggested-profile lookup returns a document.
        /// </summary>
        public IList<ProfileLists> profile_list
        {
            get;
            set;
        }
        public ProfileSearch()
        {
            InitializeComponent();
            lbl_sitename.Text = App.SiteName;
            lbl_site_contact_info.Text = App.OfficeAddress;
            LoadLogo();
            // The Suggested Profiles button stays visible only when UserStatus parses to a
            // positive number, so "0" hides it and "1" keeps it.
            if (Int32.Parse(App.UserStatus) <= 0) btn_Suggested_Profiles.IsVisible = false;
          
        }
        /// <summary>
        /// Runs synchronously from the constructor, so the page waits for the network round trip
        /// before it finishes building.
        /// </summary>
        public void LoadLogo()
        {
            var imageUrl = App.api_url + "/" + App.SiteId + ".png";
            HttpWebResponse response = null;
            var request = (HttpWebRequest)WebRequest.Create(imageUrl);
            // A HEAD request fetches only headers, which is enough to learn whether the
            // site-specific logo exists without downloading it.
            request.Method = "HEAD";

            try
            {
                response = (HttpWebResponse)request.GetResponse();
                // Reached only when GetResponse returned without throwing; any WebException falls
                // through to the shared default logo.
                img_logo.Source = imageUrl;
            }
            catch (WebException)
            {
                img_logo.Source = App.api_url + "/Logo/0.png";
                /* A WebException will be thrown if the status of the response is not `200 OK` */
            }
            finally
            {
                // Don't forget to close your response.
                if (response != null)
                {
                    response.Close();
                }
            }
        }
        /// <summary>
        /// Handles the search-field picker and sets the keyboard and prompt to match the option
        /// chosen.
        /// </summary>
        public void ReligionOnSelectedIndexChanged(object sender, EventArgs e)
        {
            string search_option = searchfield.Items[searchfield.SelectedIndex];
            if (search_option == "Name")
            {
                search_text.Keyboard = Keyboard.Text;
                lbl_search_text.Text = "Enter Name";
            }
            else
            {
                // Profile Id and Phone Number both use the numeric keyboard, and any other option
                // keeps the previous label text.
                search_text.Keyboard = Keyboard.Numeric;
                if (search_option == "Profile Id")
                    lbl_search_text.Text = "Enter Profile Id";
                else if (search_option == "Phone Number")
                    lbl_search_text.Text = "Enter Registered Phone Number";
            }
        }
        void Search_OnClicked(object sender, EventArgs e)
        {
            string field = searchfield.Items[searchfield.SelectedIndex];
            // Minimum lengths are 10 for phone, 3 for name and 4 for profile id, so a phone entry
            // of "98765" (5 characters) shows the message and navigation is skipped.
            if (field == "Phone Number" && search_text.Text.Length < 10)
            {
                lbl_message.Text = "Please enter valid Phone number and try again...";
                return;
            }
            else if(field == "Name" && search_text.Text.Length < 3)
            {
                lbl_message.Text = "Please enter valid Name and try again...";
                return;
            }
            else if (field == "Profile Id" && search_text.Text.Length < 4)
            {
                lbl_message.Text = "Please enter valid Profile Id and try again...";
                return;
            }
            // Converts the display label to the field name the query expects, and "Name" passes
            // through unchanged.
            if (field == "Profile Id") field = "Id"; else if (field == "Phone Number") field = "Phone";
            Navigation.PushModalAsync(new ProfileList(field, search_text.Text));
        }
        void SuggestedProfile_OnClicked(object sender, EventArgs e)
        {
            string field = searchfield.Items[searchfield.SelectedIndex];
            if (field == "Phone Number" && search_text.Text.Length < 10)
            {
                lbl_message.Text = "Please enter valid Phone number and try again...";
                return;
            }
            else if (field == "Name" && search_text.Text.Length < 3)
            {
                lbl_message.Text = "Please enter valid Name and try again...";
                return;
            }
            else if (field == "Profile Id" && search_text.Text.Length < 4)
            {
                lbl_message.Text = "Please enter valid Profile Id and try again...";
                return;
            }
            if (field == "Profile Id") field = "Id"; else if (field == "Phone Number") field = "Phone";
            CallAPI callapi = new CallAPI();
            // Blocks the UI thread until the API returns, and a null document leaves the page
            // unchanged with no message.
            XmlDocument xdoc = callapi.ProfileListProfileSearch(field, search_text.Text);
            if (xdoc != null)
            {
                profile_list = new List<ProfileLists>();
                // The number of Id elements anywhere in the response is treated as the number of
                // matching profiles.
                int Count = xdoc.GetElementsByTagName("Id").Count;
                if (Count == 1)
                {
                    string Profileid = xdoc.GetElementsByTagName("Id")[0].InnerXml;
                    Navigation.PushModalAsync(new SuggestedProfiles(Profileid));
                }
                else if (Count == 0)
                {
                    lbl_message.Text = "No active profiles found in this search condition";
                    return;
                }
                else if (Count > 1)
                {
                    lbl_message.Text = "Multiple profiles found in this search condition";
                    return;
                }
            }

        }
    }

}
