/*
 * Starts the Xamarin.Forms application and holds app-wide static values that every page reads and
 * writes. The constructor loads the XAML and then chooses the first page, and the static members
 * carry the session, payment and server settings for the life of the process.
 */
using Plugin.PushNotification;
using System.Net.Http;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Matrimonial
{
    public partial class App : Application
    {
        protected override void OnStart()
        {
        }

        public App()
        {
            // InitializeComponent must run first so the XAML-declared resources exist before any
            // page is built.
            InitializeComponent();
        
            if (ProfileId != null)
                if(ProfileId!= "0")
                    MainPage = new Home();

            MainPage = new MainPage();
        }

        /// <summary>
        /// These static properties start out null and are shared by all pages.
        /// </summary>
        public static string ProfileId { get; set; }
        public static string Name { get; set; }
        public static string Caste { get; set; }
        public static string Religion { get; set; }
        public static string Gender { get; set; }
        public static string UserStatus { get; set; }
        public static string PaidStatus { get; set; }
        public static string SiteURL { get; set; }
        public static string SiteName { get; set; }
        public static string OfficeAddress { get; set; }
        public static string OfficePhone { get; set; }
        public static string MenuId { get; set; }
        public static string SelectedProfileId { get; set; }
        /// <summary>
        /// for google pay
        /// </summary>
        public static string GPayId = "YOUR_UPI_ID";
        public static string GPayName = "Sample Payee";
        public static string GPayAmount = "1000";

        /// <summary>
        /// One SearchParameters instance is shared, so search values persist between pages.
        /// </summary>
        public static SearchParameters Search = new SearchParameters();
        public static string api_url = "https://matrimonials.example";
        /// <summary>
        /// This repeats the api_url host, so changing the host means updating both.
        /// </summary>
        public static string profile_pic_url = "https://matrimonials.example/ProfilePhotos";
        public static int api_version = 42;
        public static string SiteId = "0";
        public static string playstore_url = "https://play.google.com/store/apps/details?id=com.example.matrimonials";
        /// <summary>
        /// A payment counts as failed until this value is replaced.
        /// </summary>
        public static string gpay_status = "Failed";
        public static string token = "";

        /// <summary>
        /// Nothing is saved on sleep, so the static values live only in memory.
        /// </summary>
        protected override void OnSleep()
        {
        }

        protected override void OnResume()
        {
        }
    }
}
