/*
 * Prefills a search form from one profile and opens a result list filtered by the chosen values.
 * The constructor records the profile id, shows site details and the logo, then loads the profile,
 * which sets the marital status, caste, district, height and age pickers. Both the caste list and
 * the profile come from CallAPI as XML. The search and save buttons differ only in the status flag
 * passed to SearchData, which hands every picker value, the profile id and the gender on to
 * ProfileList.
 */
using System;
using System.Xml;
using System.Net;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Matrimonial
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Search : ContentPage
    {
        /// <summary>
        /// Id of the profile the page was opened for, passed on unchanged to ProfileList.
        /// </summary>
        string sel_profile;
        /// <summary>
        /// Set only by GetProfileDetails; stays null if the profile is not loaded.
        /// </summary>
        string gender;
        public Search(string sel_profile_id)
        {
            InitializeComponent();
            sel_profile = sel_profile_id;
            App.SelectedProfileId = sel_profile_id;
            lbl_sitename.Text = App.SiteName;
            lbl_site_contact_info.Text = App.OfficeAddress;
            LoadLogo();
            GetProfileDetails(sel_profile);
        }
        /// <summary>
        /// A HEAD request checks whether the site's own logo exists without downloading it. A
        /// non-success status makes GetResponse throw WebException, so the shared logo is used
        /// instead. The finally block still closes any response when the catch returns.
        /// </summary>
        public void LoadLogo()
        {
            string weburl = App.api_url + "/" + App.SiteId + ".png";
            HttpWebResponse response = null;
            var request = (HttpWebRequest)WebRequest.Create(weburl);
            request.Method = "HEAD";

            try
            {
                response = (HttpWebResponse)request.GetResponse();
                img_logo.Source = weburl;
            }
            catch (WebException) { img_logo.Source = App.api_url + "/Logo/0.png"; return; /* Not exists */}
            finally
            {
                if (response != null)
                {
                    response.Close();
                }
            }
        }
        /// <summary>
        /// Fields are filled only when the XML holds exactly one Id element; none or several leave
        /// the form as it is.
        /// </summary>
        public void GetProfileDetails(string sel_profile_id)
        {
            CallAPI api = new CallAPI();
            XmlDocument profile = api.ProfileDetails(sel_profile_id);
            if (profile != null)
            {
                int count = profile.GetElementsByTagName("Id").Count;
                if (count == 1)
                {
                    // The selected-profile label is shown only when the loaded profile is not the
                    // user's own.
                    if (App.ProfileId != sel_profile_id)
                    {
                        lbl_selected_profile.Text = "Selected Profile : " + CheckXMLNode(profile.GetElementsByTagName("Name")[0]);
                        lbl_selected_profile.Text += " (" + CheckXMLNode(profile.GetElementsByTagName("Id")[0]) + ")";
                    }
                    string religion = CheckXMLNode(profile.GetElementsByTagName("Religion")[0]);

                    maritalstatus.SelectedItem = CheckXMLNode(profile.GetElementsByTagName("MaritalStatus")[0]);
                    gender = CheckXMLNode(profile.GetElementsByTagName("Gender")[0]);
                    // DisplayCaste clears and refills the caste items, so it must run before the
                    // caste is selected, or the selection would point at the old list.
                    DisplayCaste(religion);
                    caste.SelectedItem = CheckXMLNode(profile.GetElementsByTagName("Caste")[0]);
                    district.SelectedItem = "All District";

                    // A missing or non-numeric height or age reads as 0, whose range lies outside
                    // the pickers' items, so the user chooses it.
                    int.TryParse(CheckXMLNode(profile.GetElementsByTagName("Height")[0]), out int hgt);
                    int.TryParse(CheckXMLNode(profile.GetElementsByTagName("Age")[0]), out int age);
                    // Gender "0" puts the ranges below the profile's own values and any other
                    // value puts them above. For example, height 170 and age 30 give 149 to 169
                    // and 22 to 29, or else 171 to 191 and 31 to 38.
                    if (CheckXMLNode(profile.GetElementsByTagName("Gender")[0]) == "0")
                    {
                        Height1.SelectedItem = (hgt - 21).ToString();
                        Height2.SelectedItem = (hgt - 1).ToString();

                        Age1.SelectedItem = (age - 8).ToString();
                        Age2.SelectedItem = (age - 1).ToString();
                    }
                    else
                    {
                        Height1.SelectedItem = (hgt + 1).ToString();
                        Height2.SelectedItem = (hgt + 21).ToString();

                        Age1.SelectedItem = (age + 1).ToString();
                        Age2.SelectedItem = (age + 8).ToString();

                    }
                }
            }
        }
        /// <summary>
        /// Returning true stops the default back handling, so Back opens Home instead.
        /// </summary>
        protected override bool OnBackButtonPressed()
        {
            base.OnBackButtonPressed();
            Navigation.PushModalAsync(new Home());
            return true;
        }
        /// <summary>
        /// A tag missing from the document yields a null node, and the caught exception turns it
        /// into an empty string.
        /// </summary>
        public string CheckXMLNode(XmlNode node)
        {
            try
            {
                return node.InnerXml;
            }
            catch (Exception)
            {
                return "";
            }
        }
        public void DisplayCaste(string religion)
        {
            CallAPI api = new CallAPI();
            XmlDocument religioncaste = api.Caste(religion);
            if (religioncaste != null)
            {
                // The number of "id" elements sets how many "caste" elements are read, pairing
                // them by position.
                int count = religioncaste.GetElementsByTagName("id").Count;
                caste.Items.Clear();
                for (int inc = 0; inc < count; inc++)
                {
                    caste.Items.Add(religioncaste.GetElementsByTagName("caste")[inc].InnerXml);
                }
                BindingContext = this;
            }
            else
            {
                // On a failed call the caste items keep their earlier contents.
                this.lbl_message.Text = "Please check your internet connectivity or try after some time";
            }
        }

        private void btnSearch_OnClicked(object sender, EventArgs e)
        {
            SearchData(0);
        }

        private void btnSaveSearch_OnClicked(object sender, EventArgs e)
        {
            SearchData(1);
        }

        private void btnCancel_OnClicked(object sender, EventArgs e)
        {
            Navigation.PushModalAsync(new Home());
        }

        /// <summary>
        /// A save_status of 0 runs a plain search and 1 saves it. Every picker must have a
        /// selection here, because each SelectedItem is converted with ToString.
        /// </summary>
        public void SearchData(int save_status)
        {
            App.MenuId = "0";
            Navigation.PushModalAsync(new ProfileList(sel_profile, gender, maritalstatus.SelectedItem.ToString(), caste.SelectedItem.ToString(),
                Age1.SelectedItem.ToString(), Age2.SelectedItem.ToString(), Height1.SelectedItem.ToString(), Height2.SelectedItem.ToString(),
                district.SelectedItem.ToString(), save_status));
        }
    }
}
