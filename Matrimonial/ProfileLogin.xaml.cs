/*
 * Handles sign-in by profile id. The login button sends the entered id and password through
 * CallAPI, copies the returned profile fields into static App properties, then fetches site
 * details for the returned SiteId and copies those too. The id and password are written to
 * Application.Current.Properties before the Home page is pushed modally. A reply without exactly
 * one Id element shows its failure text, and a null reply shows a connectivity message. The other
 * button opens MobileNumberLogin.
 */
using System;
using System.Xml;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Matrimonial
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ProfileLogin : ContentPage
    {
        public ProfileLogin()
        {
            InitializeComponent();
        }
        private void Login_OnClicked(object sender, EventArgs e)
        {
            CallAPI api = new CallAPI();
            XmlDocument xmlDoc = api.ProfileIdLogin(profile_id.Text, password.Text);
            if (xmlDoc != null)
            {
                // Exactly one Id element marks success; zero or several fall to the else branch,
                // which reads the failure element instead.
                if (xmlDoc.GetElementsByTagName("Id").Count == 1)
                {
                    App.ProfileId = xmlDoc.GetElementsByTagName("Id")[0].InnerXml;
                    App.Name = xmlDoc.GetElementsByTagName("Name")[0].InnerXml;
                    App.Caste = xmlDoc.GetElementsByTagName("Caste")[0].InnerXml;
                    App.Religion = xmlDoc.GetElementsByTagName("Religion")[0].InnerXml;
                    App.Gender = xmlDoc.GetElementsByTagName("Gender")[0].InnerXml;
                    App.UserStatus = xmlDoc.GetElementsByTagName("UserStatus")[0].InnerXml;
                    App.PaidStatus = xmlDoc.GetElementsByTagName("PaidStatus")[0].InnerXml;
                    App.SiteId = xmlDoc.GetElementsByTagName("SiteId")[0].InnerXml;
                    // The site lookup uses the SiteId read just above, so it must run after the
                    // profile fields are copied.
                    xmlDoc = api.GetSiteDetails(App.SiteId);
                    if (xmlDoc != null)
                    {
                        // Site fields are copied only when the reply holds exactly one id element;
                        // otherwise they keep their earlier values and login still goes on.
                        if (xmlDoc.GetElementsByTagName("id").Count == 1)
                        {
                            App.SiteName = xmlDoc.GetElementsByTagName("name")[0].InnerXml;
                            App.OfficeAddress = xmlDoc.GetElementsByTagName("address")[0].InnerXml;
                            App.OfficePhone = xmlDoc.GetElementsByTagName("OfficePhone")[0].InnerXml;
                            App.SiteURL = xmlDoc.GetElementsByTagName("url")[0].InnerXml;
                            App.GPayId = xmlDoc.GetElementsByTagName("GPayId")[0].InnerXml;
                            App.GPayName = xmlDoc.GetElementsByTagName("GPayName")[0].InnerXml;
                            App.GPayAmount = xmlDoc.GetElementsByTagName("GPayAmount")[0].InnerXml;
                        }

                    }
                    Application.Current.Properties["ProfileId"] = App.ProfileId;
                    Application.Current.Properties["Password"] = password.Text;
                    if (App.ProfileId != null)
                    {
                        Navigation.PushModalAsync(new Home());
                    }
                }
                else
                {
                    lbl_message.Text = xmlDoc.GetElementsByTagName("failure")[0].InnerXml;
                }
            } else
            {
                lbl_message.Text = "Please check your internet connectivity or try after some time";
            }
        }
        private void ForgotPassword_OnClicked(object sender, EventArgs e)
        {
            Navigation.PushModalAsync(new MobileNumberLogin());
        }
    }
}
