/*
 * A page that asks the server to resend a password for a mobile number and reports the outcome in
 * a label. A successful resend swaps the reset controls for a login button that opens the profile
 * login page.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Matrimonial
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MobileNumberLogin : ContentPage
    {
        public MobileNumberLogin()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Empty (null) input does nothing. Only the length is checked, so any 10 characters,
        /// digits or not, reach the API call, which blocks the UI thread while it runs.
        /// </summary>
        private void ResetPassword_OnClicked(object sender, EventArgs e)
        {
            if (txt_mobile.Text != null)
            {
                if (txt_mobile.Text.Length == 10)
                {
                    CallAPI api = new CallAPI();
                    var result =api.ResendPassword(txt_mobile.Text);

                    if (result != null)
                    {
                       // Exactly one "message" element counts as success, and its inner markup is
                       // shown as is. Zero or several elements fall back to the connectivity
                       // message.
                       if(result.GetElementsByTagName("message").Count==1)
                       {
                           lbl_message.Text = result.GetElementsByTagName("message")[0].InnerXml;
                           btn_reset.IsVisible = false;
                           lbl_Header.IsVisible = false;
                           btn_login.IsVisible = true;
                       }
                       else
                       {
                           lbl_message.Text = "Please check your internet connectivity or try after some time";
                       }
                    }
                    else
                    {
                        lbl_message.Text = "Please check your internet connectivity or try after some time";
                    }
                }
                else
                {
                    lbl_message.Text = "Please enter valid mobile number";
                }
            }
        }

     

        /// <summary>
        /// Opened modally, so the profile login page stacks above this page.
        /// </summary>
        private async void LoginPage_OnClicked(object sender, EventArgs e)
        {
            await Navigation.PushModalAsync(new ProfileLogin());
        }
    }
}
