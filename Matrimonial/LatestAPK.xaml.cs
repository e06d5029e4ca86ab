/*
 * Shows an update prompt that sends the user to the app's store listing, either by button or, when
 * the update is mandatory, straight away with the skip option hidden. Skipping opens Home instead.
 */
using System;  
using Xamarin.Forms;  
using Xamarin.Forms.Xaml;  
namespace Matrimonial  
{  
    [XamlCompilation(XamlCompilationOptions.Compile)]  
    public partial class LatestAPK : ContentPage  
    {  
    private string apk_name;
        public LatestAPK()  
        {  
            InitializeComponent();  
        }  
        public LatestAPK(string name, string ApkUpdateMandatory)  
        {  
            InitializeComponent();  
            lbl_message.Text = "Please install the latest version from play store or click the Update Version";
            apk_name = name;
                        // Only the exact string "1" makes the update mandatory; any other value,
                        // null included, still allows skipping.
                        if (ApkUpdateMandatory == "1")  
                        {  
        btnSkipUpdate.IsVisible = false;
Uri newUri = new Uri("https://play.google.com/store/apps/details?id=com.JalsaTec.Matrimonials");
                        Device.OpenUri(newUri);
                        }  
        }
        async void LatestVersion_OnClicked(object sender, EventArgs e)  
        {  
            Uri newUri = new Uri("https://play.google.com/store/apps/details?id=com.JalsaTec.Matrimonials");  
            Device.OpenUri(newUri);  
             }  
        async void Skip_OnClicked(object sender, EventArgs e)  
        {
            await Navigation.PushModalAsync(new Home());
        }
        /// <summary>
        /// Returning true swallows the hardware back press, so the page can be left only through
        /// its buttons.
        /// </summary>
        protected override bool OnBackButtonPressed()
        {
            return true;
        }
    }  
}  
