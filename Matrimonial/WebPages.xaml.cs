/*
 * Opens one of the site's web pages for a chosen profile in a WebView and takes over the back
 * button.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Matrimonial
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class WebPages : ContentPage
    {
        /// <summary>
        /// Shows the site's horoscope page for menu M15, else its photo upload page.
        /// </summary>
        public WebPages(string sel_profile_id)
        {
            InitializeComponent();
            string page = App.MenuId == "M15" ? "/Horoscope.aspx" : "/PhotoUpload.aspx";
            // With MenuId M15 and profile 42 the address is
            // <api_url>/Horoscope.aspx?profile_id=42.
            web_page.Source = App.api_url + page + "?profile_id=" + sel_profile_id;
        }

        protected override bool OnBackButtonPressed()
        {
            if (App.ProfileId != null)
                Navigation.PushModalAsync(new Home());
            else
                Navigation.PushModalAsync(new MainPage());
            return true;
        }
    }
}
