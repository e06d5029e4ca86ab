/*
 * Acts as the start page, choosing which sign-in buttons to show from the persisted application
 * properties and logging in again with stored credentials when a profile is saved. A successful
 * login copies profile and site fields from two XML responses into static App fields. It then
 * compares the server's app version with App.api_version to open either the update prompt or Home.
 * The other buttons open the separate login and registration pages.
 */
using System;
using Xamarin.Essentials;
using Xamarin.Forms;


namespace Matrimonial
{
    public partial class MainPage : ContentPage
    {
        public MainPage()
        {
            InitializeComponent();
            try
            {
                if (Application.Current.Properties != null)
                {
                    if (Application.Current.Properties.Count > 0)
                    {
                        // A store with other keys but no ProfileId keeps the new-user buttons.
                        if (Application.Current.Properties.ContainsKey("ProfileId") && Application.Current.Properties["ProfileId"] != null)
                        {
                            Continue.IsVisible = true;
                            btnRegistration.IsVisible = false;
                            ProfileId.IsVisible = false;
                            lblMessage.IsVisible = false;
                        }
                    }
                }

                // Shows the integer api_version as a whole version, so 7 is displayed as "Version
                // 7.0".
                lbl_version.Text = "Version " + App.api_version.ToString() + ".0";
            }
            catch (Exception)
            {
                // Any exception while reading the properties or setting labels ends up here and
                // only clears the message label; the buttons keep whatever visibility they had
                // reached.
                lbl_message.Text = ""; 
            }

        }
        /// <summary>
        /// Expects both "ProfileId" and "Password" keys in the properties. Continue is shown only
        /// when ProfileId exists, and both keys are read through the indexer directly.
        /// </summary>
        public void LoginUsingCurrentProperties()
        {
            CallAPI o_CallAPI = new CallAPI();
            var doc = o_CallAPI.ProfileIdLogin(Application.Current.Properties["ProfileId"].ToString(),
                Application.Current.Properties["Password"].ToString());
            if (doc != null)
            {
                // The login counts as successful only when the response holds exactly one Id
                // element; with zero or several, the method does nothing and shows no message.
                if (doc.GetElementsByTagName("Id").Count == 1)
                {
                    App.ProfileId = doc.GetElementsByTagName("Id")[0].InnerXml;
                    App.Name = doc.GetElementsByTagName("Name")[0].InnerXml;
                    App.Caste = doc.GetElementsByTagName("Caste")[0].InnerXml;
                    App.Religion = doc.GetElementsByTagName("Religion")[0].InnerXml;
                    App.Gender = doc.GetElementsByTagName("Gender")[0].InnerXml;
                    App.UserStatus = doc.GetElementsByTagName("UserStatus")[0].InnerXml;
                    App.PaidStatus = doc.GetElementsByTagName("PaidStatus")[0].InnerXml;
                    App.SiteId = doc.GetElementsByTagName("SiteId")[0].InnerXml;
                    string version = doc.GetElementsByTagName("apk_version")[0].InnerXml;
                    string url = doc.GetElementsByTagName("apk_url")[0].InnerXml;
                    string ApkUpdateMandatory = doc.GetElementsByTagName("ApkUpdateMandatory")[0].InnerXml;


                    // Reuses doc for the site lookup, keyed by the SiteId just read. The site
                    // fields are set only when this reply holds exactly one id element; otherwise
                    // they keep their earlier values.
                    doc = o_CallAPI.GetSiteDetails(App.SiteId);
                    if (doc != null)
                    {
                        if (doc.GetElementsByTagName("id").Count == 1)
                        {
                            App.SiteName = doc.GetElementsByTagName("name")[0].InnerXml;
                            App.OfficeAddress = doc.GetElementsByTagName("address")[0].InnerXml;
                            App.OfficePhone = doc.GetElementsByTagName("OfficePhone")[0].InnerXml;
                            App.SiteURL = doc.GetElementsByTagName("url")[0].InnerXml;
                            App.GPayId = doc.GetElementsByTagName("GPayId")[0].InnerXml;
                            App.GPayName = doc.GetElementsByTagName("GPayName")[0].InnerXml;
                            App.GPayAmount = doc.GetElementsByTagName("GPayAmount")[0].InnerXml;
                        }
                    }

                    
                    if (App.ProfileId != null)
                    {
                        // Both versions are parsed as whole numbers. If the server reports 5 while
                        // api_version is 4, the update page opens with apk_url and the mandatory
                        // flag; an equal or lower value goes to Home.
                        if (int.Parse(version) > App.api_version)
                        {
                            Navigation.PushModalAsync(new LatestAPK(url,ApkUpdateMandatory));
                            
                        }
                        else
                        {
                            Navigation.PushModalAsync(new Home());
                        }

                    }
                    else
                    {
                        Navigation.PushModalAsync(new Home());
                    }
                }
                

            }
            else
            {
                // A null document from the login call is reported as a connectivity problem.
                lbl_message.Text = "Please check your internet connectivity or try after some time";
            }
        }
        /// <summary>
        /// Back presses are ignored so the start page cannot be dismissed.
        /// </summary>
        protected override bool OnBackButtonPressed()
        {
            return true;
        }
        private void Continue_OnClicked(object sender, EventArgs e)
        {
            LoginUsingCurrentProperties();
        }
        private async void ProfileId_OnClicked(object sender, EventArgs e)
        {
            await Navigation.PushModalAsync(new ProfileLogin());
        }
        private async void MobileNumber_OnClicked(object sender, EventArgs e)
        {
            await Navigation.PushModalAsync(new MobileNumberLogin());
        }
        private async void Register_OnClicked(object sender, EventArgs e)
        {
            await Navigation.PushModalAsync(new Registration());
        }


    }
}
