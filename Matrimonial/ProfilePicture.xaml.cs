/*
 * Shows the profile picture page built from its XAML; SelectPhoto_Clicked has an empty body, so
 * clicking does nothing.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Matrimonial
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ProfilePicture : ContentPage
    {
        public ProfilePicture()
        {
            InitializeComponent();
        }
        public void SelectPhoto_Clicked(object sender, EventArgs e)
        {
        }
    }
}
