/*
 * A page that collects a mobile number and passes it, with the current profile id, to
 * CallAPI.Subscribe. The constructor fills the header labels from App settings and shows the site
 * logo from the API's Logo path. Submitting accepts 10 to 16 characters; empty or out-of-range
 * input shows an error and refocuses the entry.
 */
namespace Matrimonial
{
    using System;
    using System.Net.Http;
    using Xamarin.Forms;
    using Xamarin.Forms.Xaml;
    using System.Xml;
    using System.Net;

    [XamlCompilation(XamlCompilationOptions.Compile)]

    public partial class AddMobileNumber : ContentPage
    {

       
        public AddMobileNumber()
        {
            InitializeComponent();



            // Lets XAML bindings resolve against this page's own members.
            BindingContext = this;
            lbl_sitename.Text = App.SiteName;
            lbl_site_contact_info.Text = App.OfficeAddress;

            LoadLogo();
        }
       
        public void LoadLogo()
        {
            // For SiteId 7 this gives api_url + "/Logo/7.png".
            string imageurl = App.api_url + "/Logo/" + App.SiteId + ".png";
            try
            {
                img_logo.Source = imageurl;
            }
            catch (WebException)
            {
                // If setting the source throws WebException, the logo named 0.png is used instead.
                img_logo.Source = App.api_url + "/Logo/0.png";
            }
        }


        private void btn_submit_OnClicked(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(mobile_number.Text))
            {
                lbl_message.Text = "Please enter valid mobile number ";
                mobile_number.Focus();
                return;
            }
            else if (mobile_number.Text.Length >= 10 && mobile_number.Text.Length <= 16)
            {
                CallAPI api = new CallAPI();

                api.Subscribe(App.ProfileId, mobile_number.Text);
                lbl_message.Text = "Saved successfully...";
                mobile_number.Text = "";
                return;
            }
            else
            {
                lbl_message.Text = "Please enter valid mobile number ";
                mobile_number.Focus();
                return;
            }
        }
    }
}
