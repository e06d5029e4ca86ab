/*
 * Loads a list of matrimonial profiles from the API and shows it on a page, picking the query from
 * App.MenuId. The constructors store search input, either in fields or in App.Search, and then
 * call ProfileListPageLoad. ProfileListPageLoad checks login and menu state and sets the header,
 * from a saved search or from the site details. It then runs one of three API calls and passes the
 * XML to DisplayProfiles. Tap handlers open message, detail or popup pages for a chosen profile,
 * and the back button returns to Home.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Xml;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Plugin.Share;
using Xamarin.Essentials;

namespace Matrimonial
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ProfileList : ContentPage
    {
        /// <summary>
        /// Filled by DisplayProfiles. It raises no change notification, so bindings only see a new
        /// list when BindingContext is set again.
        /// </summary>
        public IList<ProfileLists> profile_list { get; set; }
        /// <summary>
        /// Used only for the M10 and M25 menus, and set only by the two-string constructor.
        /// </summary>
        string search_field;
        string search_text;
        /// <summary>
        /// Passed to CallAPI.Search for menu "0". It stays 0 unless the ten-argument constructor
        /// sets it.
        /// </summary>
        int save_status;
        public ProfileList()
        {
            App.SelectedProfileId = null;
            InitializeComponent();
            ProfileListPageLoad();
        }

        public ProfileList(string field, string text)
        {
            search_field = field;
            search_text = text;
            App.SelectedProfileId = null;
            InitializeComponent();
            ProfileListPageLoad();
        }
        /// <summary>
        /// Puts the criteria into the shared App.Search, since ProfileListPageLoad reads the menu
        /// "0" query from there and not from fields.
        /// </summary>
        public ProfileList(string str_sel_profile, string str_gender, string str_marital_status, string str_caste, string str_age1, string str_age2, string str_height1, string str_height2, string str_district, int int_save_status)
        {
            InitializeComponent();
            SearchParameters search = new SearchParameters();
            search.profile_id = str_sel_profile;
            search.gender = str_gender;
            search.marital_status = str_marital_status;
            search.caste = str_caste;
            search.age1 = str_age1;
            search.age2 = str_age2;
            search.height1 = str_height1;
            search.height2 = str_height2;
            search.district = str_district;
            save_status = int_save_status;
            App.Search = search;
            ProfileListPageLoad();
        }

        public void ProfileListPageLoad()
        {
            if (App.ProfileId == null)
            {
                // No return follows, so the menu checks and API calls still run after the login
                // page is pushed.
                Navigation.PushModalAsync(new ProfileLogin());
            }
            if (App.MenuId == null)
            {
                Navigation.PushModalAsync(new Home());
                return;
            }

            // A menu id starting with "S" names a saved search. The "S" is stripped to get the id
            // passed to GetSavedSearch.
            if (App.MenuId.StartsWith("S"))
            {
                CallAPI api = new CallAPI();
                XmlDocument saved_search = api.GetSavedSearch(App.MenuId.Replace("S", ""),1);

                if (saved_search != null)
                {
                    String DisplayName = CheckXMLNode(saved_search.GetElementsByTagName("Name")[0]);
                    lbl_sitename.Text = "Search result for " + DisplayName;
                    lbl_site_contact_info.Text ="Caste :"+ CheckXMLNode(saved_search.GetElementsByTagName("caste")[0]);
                    lbl_site_contact_info.Text = lbl_site_contact_info.Text+"  District :" + CheckXMLNode(saved_search.GetElementsByTagName("district")[0]);
                    lbl_site_contact_info.Text = lbl_site_contact_info.Text + "  Age :" + CheckXMLNode(saved_search.GetElementsByTagName("age1")[0])+" to "+ CheckXMLNode(saved_search.GetElementsByTagName("age2")[0]);
                    lbl_site_contact_info.Text = lbl_site_contact_info.Text + "  Height :" + CheckXMLNode(saved_search.GetElementsByTagName("height1")[0]) + "cm to " + CheckXMLNode(saved_search.GetElementsByTagName("height2")[0])+"cm";
                    btn_delete.IsVisible = true;

                    // Takes the text inside the trailing parentheses. For example, "Ravi (123)"
                    // gives p1 = 6 and p2 = 10, so Substring(6, 3) returns "123". With no "(", p1
                    // is 0 and only the last character is dropped.
                    int p1 = DisplayName.IndexOf("(") + 1;
                    int p2 = DisplayName.Length;

                    App.SelectedProfileId= DisplayName.Substring(p1, (p2 - p1) - 1);
                }
            }
            else
                LoadHeader();
            // A saved-search menu matches none of the branches below, so it also gets the plain
            // ProfileList() result.
            CallAPI api1 = new CallAPI();
            XmlDocument doc;
            if (App.MenuId == "0")
            {
                doc = api1.Search(App.Search.profile_id,App.Search.gender,App.Search.marital_status,App.Search.caste,App.Search.age1,App.Search.age2,App.Search.height1,App.Search.height2,App.Search.district,save_status,App.ProfileId);
            }
            else if(App.MenuId=="M10" || App.MenuId == "M25"){
                doc = api1.ProfileListProfileSearch(search_field,search_text);
            }
            else
            {
                doc = api1.ProfileList();
            }
            DisplayProfiles(doc);
        }

        /// <summary>
        /// GetElementsByTagName(...)[0] gives null when the tag is missing. Reading InnerXml then
        /// throws, and the catch turns that into an empty string.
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

        public void LoadHeader()
        {
            lbl_sitename.Text = App.SiteName;
            lbl_site_contact_info.Text = App.OfficeAddress;
            LoadLogo();
        }

        public void DisplayProfiles(XmlDocument doc)
        {
            if (doc != null)
            {
                profile_list = new List<ProfileLists>();
                // The number of Id elements sets the profile count. The i-th element of every
                // other tag is taken to belong to the same profile.
                int size = doc.GetElementsByTagName("Id").Count;
                for (int i = 0; i < size; i++)
                {

                    profile_list.Add(new ProfileLists { Id = doc.GetElementsByTagName("Id")[i].InnerXml, ImageId = doc.GetElementsByTagName("ImageId")[i].InnerXml, ImageUrl = App.profile_pic_url + "/" + doc.GetElementsByTagName("ImageId")[i].InnerXml + ".png", DisplayText = doc.GetElementsByTagName("Id")[i].InnerXml + " " + doc.GetElementsByTagName("Name")[i].InnerXml + " (" + doc.GetElementsByTagName("Age")[i].InnerXml + " year),  " + doc.GetElementsByTagName("MaritalStatus")[i].InnerXml + ", " + doc.GetElementsByTagName("Height")[i].InnerXml + "cm," + doc.GetElementsByTagName("Religion")[i].InnerXml + ", " + doc.GetElementsByTagName("Caste")[i].InnerXml + ",  " + doc.GetElementsByTagName("Location")[i].InnerXml + ", " + doc.GetElementsByTagName("Education")[i].InnerXml });
                }
                // Set after the list is built, so bindings pick up the new profile_list.
                BindingContext = this;
                // An empty result and a null document show different messages, so the user can
                // tell no matches apart from no response.
                if (size == 0)
                {
                    lbl_message.Text = "No profiles found. Please try after sometime...";
                }

            }
            else
            {
                lbl_message.Text = "No data found. Please try after some time....";
            }
        }

        /// <summary>
        /// Sends a HEAD request to see whether a site-specific logo exists before using it.
        /// </summary>
        public void LoadLogo()
        {
            string imageurl = App.api_url + "/" +App.SiteId+ ".png";
            HttpWebResponse response = null;
            var request = (HttpWebRequest)WebRequest.Create(imageurl);
            request.Method = "HEAD";
            try
            {
                response = (HttpWebResponse)request.GetResponse();
                img_logo.Source = new UriImageSource
                {
                    CachingEnabled = true,
                    Uri = new Uri(imageurl)
                };
            }
            catch (WebException)
            {
                // Any WebException, such as a missing file, falls back to the default logo 0.png.
                img_logo.Source = App.api_url + "/Logo/0.png";
            }
            finally
            {
                // The response stays null when GetResponse throws, so it is closed only when a
                // request succeeded.
                if (response != null)
                {
                    response.Close();
                }
            }
        }

        public async void li_profile_ItemTapped(object sender, SelectedItemChangedEventArgs e)
        {
            ProfileLists li = (ProfileLists)e.SelectedItem;
            // From menu M8 a tap opens the message thread. From any other menu it opens the
            // profile details.
            if (App.MenuId == "M8")
            {
                await Navigation.PushModalAsync(new Messages(li.Id));
            }
            else
            {
                await Navigation.PushModalAsync(new ProfileDetails(li.Id));
            }
        }

        /// <summary>
        /// Returning true marks the back press as handled, so the page does not pop. Home is pushed
        /// as a modal instead.
        /// </summary>
        protected override bool OnBackButtonPressed()
        {
            base.OnBackButtonPressed();
            Navigation.PushModalAsync(new Home());
            return true;
        }

        public void OnImageNameTapped(object sender, EventArgs args)

        {

            try
            {

                // The profile id comes from the tap gesture's command parameter.
                string sel_profile_id = ((TappedEventArgs)args).Parameter.ToString();
                 Navigation.PushModalAsync(new ShowPopupDemo(sel_profile_id));


            }
            catch (Exception ex)
            {

                throw ex;
            }

        }

        private void Delete_OnClicked(object sender, EventArgs e)
        {
            CallAPI api = new CallAPI();
            // Makes the same call used to load the saved search, but with 0 as the second argument
            // instead of 1. It then goes back to Home.
            api.GetSavedSearch(App.MenuId.Replace("S", ""),0);
            Navigation.PushModalAsync(new Home());
        }
    }
}
