/*
 * Shows one contact number at a time for the current profile with its past call records, and lets
 * the user dial it, open a WhatsApp chat, record feedback or fetch the next number. The
 * constructor fills the site name, address, logo and button images from App settings, then calls
 * ContactnumberHistory. That method reads an XmlDocument from CallAPI and writes the number into
 * lbl_phone with a "Phone     : " prefix. Each action handler strips that prefix off again, so the
 * label text is the state shared between loading and the buttons.
 */
using System;
using System.Net;
using System.Xml;
using Xamarin.Essentials;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.OpenWhatsApp;
using Xamarin.Forms.Xaml;

namespace Matrimonial
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Call : ContentPage
    {
        public Call()
        {
            this.InitializeComponent();
            BindingContext = this;
            lbl_sitename.Text = App.SiteName;
            lbl_site_contact_info.Text = App.OfficeAddress;
            LoadLogo();
            btnCall.Source = App.api_url + "/images/phone.png";
            btnWhatsAppChat.Source = App.api_url + "/images/whatsapp.png";
            ContactnumberHistory();
        }

        public void LoadLogo()
        {
           
            // The logo is chosen by site, so a SiteId of 7 gives api_url + "/Logo/7.png"; 0.png is
            // the fallback image.
            string URL = App.api_url + "/Logo/" + App.SiteId + ".png";
            try
            {
                img_logo.Source = URL;
            }
            catch (WebException)
            {
                img_logo.Source = App.api_url + "/Logo/0.png";
            }
        }

        async void btnCall_OnClicked(object sender, EventArgs e)
        {
           // An empty label means no number was loaded, so nothing is dialled.
           if(!string.IsNullOrEmpty(lbl_phone.Text))
            {
                await CallMe(lbl_phone.Text.Replace("Phone     : ", ""));
            }
        }

        public void ContactnumberHistory()
        {
            CallAPI api = new CallAPI();
            XmlDocument doc = api.GetNextCallDetails(App.ProfileId);
            if (doc != null)
            {
                // lbl_phone is overwritten on each pass, so after the loop it holds the last mob
                // record.
                for (int i = 0; i < doc.GetElementsByTagName("mob").Count; i++)
                {
                    // Each pass reads record i, so every history line of the number is shown once.
                    lbl_phone.Text = "Phone     : " + CheckXMLNode(doc.GetElementsByTagName("mob")[i]);
                    // The T between date and time becomes a space and the +05:30 offset is
                    // removed, so the stamp reads as plain text.
                    lbl_history.Text += CheckXMLNode(doc.GetElementsByTagName("name")[i]) + " " + 
                        CheckXMLNode(doc.GetElementsByTagName("call_time")[i]).Replace("T"," ").Replace("+05:30", " ") + " : " + 
                        CheckXMLNode(doc.GetElementsByTagName("call_status")[i])+"\n";
                }
                // A number not called yet comes as one record with empty name, call_time and
                // call_status, which writes "  : " and a line break.
                if (lbl_history.Text == "  : \n")
                    lbl_history.Text = "No previous history...";
            }
        }

        /// <summary>
        /// A missing node throws on InnerXml and yields "" here. InnerXml keeps markup and escaped
        /// entities as they are.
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

        async void btnWhatsAppChat_OnClicked(object sender, EventArgs e)
        {
            try
            {
                // The number is prefixed with the 91 country code before the chat opens; any
                // failure is shown in an alert.
                Chat.Open("91" + lbl_phone.Text.Replace("Phone     : ", ""), "Hi,");
            }
            catch (Exception ex)
            {
                await DisplayAlert("Erro", ex.Message, "OK");
            }
        }

        async public Task CallMe(string number)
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

        void btnNext_OnClicked(object sender, EventArgs e)
        {
            // The history is started afresh, so only the next number's lines are shown.
            lbl_history.Text = "";
            // GetNextCallDetails gets the same ProfileId every time, so which number comes next
            // depends on CallAPI.
            ContactnumberHistory();
        }

        void btnStatus_OnClicked(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(lbl_phone.Text))
                return;
            string number = lbl_phone.Text.Replace("Phone     : ", "");
            // The stripped number and the value 1 are passed to CallFeedback.
            Navigation.PushModalAsync(new CallFeedback(number, 1));
        }

        void btnHome_OnClicked(object sender, EventArgs e)
        {
           // Each tap pushes a new Home page modally on top of this one.
           Navigation.PushModalAsync(new Home());
        }
    }
}
