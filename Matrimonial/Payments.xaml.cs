using System;
using System.Net;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Matrimonial
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Payments : ContentPage
    {
        public Payments()
        {
            InitializeComponent();
            lbl_sitename.Text = App.SiteName;
            lbl_site_contact_info.Text = App.OfficeAddress;
            LoadLogo();
            lbl_payee.Text = "Pay to : " + App.GPayName;
            lbl_amount.Text = "Amount : Rs " + App.GPayAmount;
        }

        public void LoadLogo()
        {
            // The logo address is <api_url>/Logo/<SiteId>.png, so site 3 gives
            // <api_url>/Logo/3.png; the catch uses 0.png from the same folder instead.
            string imageurl = App.api_url + "/Logo/" + App.SiteId + ".png";
            try
            {
                img_logo.Source = imageurl;
            }
            catch (WebException)
            {
                img_logo.Source = App.api_url + "/Logo/0.png";
            }
        }

        /// <summary>
        /// Hands the payment to the UPI app (Google Pay), whose answer would set App.gpay_status;
        /// Home reads that status when it opens.
        /// </summary>
        private void btnGPay_OnClicked(object sender, EventArgs e)
        {
            Uri upi = new Uri("upi://pay?pa=" + Uri.EscapeDataString(App.GPayId) + "&pn=" + Uri.EscapeDataString(App.GPayName)
                + "&am=" + Uri.EscapeDataString(App.GPayAmount) + "&cu=INR");
            Device.OpenUri(upi);
            Navigation.PushModalAsync(new Home());
        }
    }
}
