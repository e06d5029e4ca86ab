/*
 * Shows a referral page where the user can share a message carrying their own reference code and,
 * if their profile has none yet, enter someone else's code. The constructor fills the site name,
 * address and logo, then fetches the profile details as XML. The code entry controls are made
 * visible only when exactly one Id element comes back and its Code is empty. Submitting sends the
 * entered code through the API, then either warns about connectivity or confirms and opens Home.
 */
using Plugin.Share.Abstractions;
using System;
using System.Linq;
using System.Xml;
using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration;
using Xamarin.Forms.Xaml;
using Plugin.Share;
using System.Resources;


namespace Matrimonial
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    
    public partial class Refer : ContentPage
    {
        
        public Refer()
        {
            InitializeComponent();
            BindingContext = this;
            lbl_sitename.Text = App.SiteName;
            lbl_site_contact_info.Text = App.OfficeAddress;
            LoadLogo();
            CallAPI objCallApi = new CallAPI();
            XmlDocument Xmldoc = objCallApi.ProfileDetails(App.ProfileId);
            String strCode = "";
            if (Xmldoc != null)
            {
                int xmlCount = Xmldoc.GetElementsByTagName("Id").Count;
                // With zero or several Id elements the code check is skipped, so the entry
                // controls keep their initial visibility.
                if (xmlCount == 1)
                {
                    strCode = CheckXMLNode(Xmldoc.GetElementsByTagName("Code")[0]);
                    // A missing Code element also ends here, because CheckXMLNode turns the null
                    // node into an empty string.
                    if (strCode == "")
                    {
                        lbl_reference.IsVisible = true;
                        txt_code.IsVisible = true;
                        btnSubmit.IsVisible = true;
                    }
                }
            }
        
        }
        /// <summary>
        /// Returns the node's inner XML, or an empty string when reading it throws, as it does for
        /// a null node.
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
        
         public void LoadLogo()
         {
             String finalurl = App.api_url + "/Logo/" + App.SiteId + ".png";

             try
             {
                 img_logo.Source = finalurl;
             }
             catch (System.Net.WebException)
             {
                 img_logo.Source = App.api_url + "/Logo/0.png";
             }

         }

        void btnWhatsApp_OnClicked(object sender, System.EventArgs e)
        {
            // The shared code is "RC" followed by the profile id, so profile 42 gives RC42.
            String strMsg = "Welcome to "+App.SiteName+". If you or your family members searching for life partners. Please install the app from below url and register your profile. Use reference code : RC" + App.ProfileId + " to get 3 points(3 profiles address view permission)";
            IShare share = CrossShare.Current;
            ShareMessage msg = new ShareMessage();
            msg.Text = strMsg;
            msg.Title = App.SiteName;
            msg.Url = App.playstore_url;
            share.Share(msg);
        }
        void btnSubmit_OnClicked(object sender, System.EventArgs e)
        {
            CallAPI api = new CallAPI();
            // A result of 0 counts as failure; any other value counts as success.
            if (api.ReferenceCode(App.ProfileId, txt_code.Text) == 0)
            {
                DisplayAlert("Alert", "Please check your internet connectivity or try after some time", "OK");
                return;
            }
            DisplayAlert("Alert", "Reference code send for process..", "OK");
            // Neither the alert nor the navigation is awaited, so Home is pushed while the alert
            // is still open.
            Navigation.PushModalAsync(new Home());

        }
    }
}
