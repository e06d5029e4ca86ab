/*
 * Shows one matrimonial profile fetched as XML through CallAPI and offers the actions the current
 * user is allowed to take on it. The constructor fills every label in one synchronous pass. That
 * pass reads the profile, then the horoscope and photos, logs the visit, and finally builds the
 * image list used by the photo popup. Which buttons appear depends on the shared App.UserStatus
 * value and on flags in the returned XML. Most button handlers get the profile id back by
 * stripping the "Profile ID : " prefix from its label. They then call CallAPI or push another
 * modal page, and several report back through lbl_message.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using System.Xml;
using Plugin.Share;
using Plugin.Share.Abstractions;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Matrimonial
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ProfileDetails : ContentPage
    {
        string profile_uuid;
        /// <summary>
        /// Image ids for the photo popup, filled by DisplayProfileDetails; entries are only
        /// appended, so each call to that method adds to what is already here.
        /// </summary>
        List<int> li_profile_image = new List<int>();

        public ProfileDetails(string sel_profile_id)
        {
            // InitializeComponent must run before DisplayProfileDetails, because that method
            // writes to the XAML-defined labels and buttons.
            InitializeComponent();
            DisplayProfileDetails(sel_profile_id);
            // Only a user status of "0" reveals the interest and message buttons; any other value
            // leaves them as the XAML sets them.
            if (App.UserStatus == "0")
            {
                btnExpressInterest.IsVisible = true;
                btnMessage.IsVisible = true;
            }
        }
        protected override bool OnBackButtonPressed()
        {
            // Returning true consumes the hardware back press; a saved search in App.Search
            // rebuilds the filtered ProfileList from its criteria, otherwise an unfiltered list is
            // shown.
            if (App.Search == null)
                Navigation.PushModalAsync(new ProfileList());
            else
                Navigation.PushModalAsync(new ProfileList(App.Search.profile_id, App.Search.gender, App.Search.marital_status, App.Search.caste, App.Search.age1, App.Search.age2, App.Search.height1, App.Search.height2, App.Search.district, 0));

            return true;
        }

        public void DisplayProfileDetails(string sel_profile_id)
        {
            CallAPI api = new CallAPI();
            // The profile request is synchronous, so the page is filled before the constructor
            // returns; a null document skips the whole details block but not the image list
            // further down.
            XmlDocument xmldoc = api.ProfileDetails(sel_profile_id);
            int AddressView = 0;
            if (xmldoc != null)
            {
                int Count = xmldoc.GetElementsByTagName("Id").Count;
                // Labels are filled only when exactly one Id element comes back; zero or several
                // matches leave every label as designed.
                if (Count == 1)
                {
                    profile_uuid = CheckXMLNode(xmldoc.GetElementsByTagName("uuid")[0]);
                    lbl_name.Text = CheckXMLNode(xmldoc.GetElementsByTagName("Name")[0]);
                    lbl_age.Text = " (" + CheckXMLNode(xmldoc.GetElementsByTagName("Age")[0]) + " Year)";
                    lbl_profile_id.Text = "Profile ID : " + CheckXMLNode(xmldoc.GetElementsByTagName("Id")[0]);
                    // A Gender value of "1" shows Female; any other value, including a missing
                    // node, shows Male.
                    string gender = "Male";
                    if (CheckXMLNode(xmldoc.GetElementsByTagName("Gender")[0]) == "1")
                        gender = "Female";
                    lbl_gender.Text = "Gender : " + gender;
                    lbl_marital_status.Text = CheckXMLNode(xmldoc.GetElementsByTagName("MaritalStatus")[0]);
                    lbl_religion.Text = "Religion : " + CheckXMLNode(xmldoc.GetElementsByTagName("Religion")[0]);
                    lbl_caste.Text = "Caste : " + CheckXMLNode(xmldoc.GetElementsByTagName("Caste")[0]);
                    lbl_dob.Text = "DOB : " + CheckXMLNode(xmldoc.GetElementsByTagName("DOB")[0]);
                    lbl_height.Text = "Height : " + CheckXMLNode(xmldoc.GetElementsByTagName("Height")[0]) + "cm";
                    lbl_complexion.Text = "Complexion : " + CheckXMLNode(xmldoc.GetElementsByTagName("Complexion")[0]);
                    lbl_any_health_problem.Text = "Health Problem : " + CheckXMLNode(xmldoc.GetElementsByTagName("HealthProblem")[0]);
                    lbl_phone.Text = "Phone     : " + CheckXMLNode(xmldoc.GetElementsByTagName("Phone")[0]);
                    lbl_email.Text = "EMail      : " + CheckXMLNode(xmldoc.GetElementsByTagName("EMail")[0]);
                    // Address is built from four nodes joined by commas; a missing node adds an
                    // empty segment, e.g. "Address : 12 Main St, , Kerala, India".
                    lbl_address.Text = "Address : " + CheckXMLNode(xmldoc.GetElementsByTagName("Address")[0]);
                    lbl_address.Text += ", " + CheckXMLNode(xmldoc.GetElementsByTagName("District")[0]);
                    lbl_address.Text += ", " + CheckXMLNode(xmldoc.GetElementsByTagName("State")[0]);
                    lbl_address.Text += ", " + CheckXMLNode(xmldoc.GetElementsByTagName("Country")[0]);
                    lbl_education.Text = "Education : " + CheckXMLNode(xmldoc.GetElementsByTagName("Education")[0]);
                    lbl_designation.Text = "Designation : " + CheckXMLNode(xmldoc.GetElementsByTagName("Designation")[0]);
                    lbl_monthlyincome.Text = "MonthlyIncome : " + CheckXMLNode(xmldoc.GetElementsByTagName("MonthlyIncome")[0]);
                    lbl_father.Text = "Name of Father : " + CheckXMLNode(xmldoc.GetElementsByTagName("NameofFather")[0]);
                    lbl__father_designation.Text = "Occupation of Father : " + CheckXMLNode(xmldoc.GetElementsByTagName("OccupationofFather")[0]);
                    lbl_mother.Text = "Name of Mother : " + CheckXMLNode(xmldoc.GetElementsByTagName("NameofMother")[0]);
                    lbl__mother_designation.Text = "Occupation of Mother : " + CheckXMLNode(xmldoc.GetElementsByTagName("OccupationofMother")[0]);
                    lbl_brother.Text = "Brothers    Married : " + CheckXMLNode(xmldoc.GetElementsByTagName("BrothersMarried")[0]);
                    lbl_brother.Text += "   Unmarried : " + CheckXMLNode(xmldoc.GetElementsByTagName("BrothersUnMarried")[0]);
                    lbl_sister.Text = "Sisters      Married :  " + CheckXMLNode(xmldoc.GetElementsByTagName("SistersMarried")[0]);
                    lbl_sister.Text += "   Unmarried : " + CheckXMLNode(xmldoc.GetElementsByTagName("SistersUnMarried")[0]);
                    lbl_native_place.Text = "Native Place : " + CheckXMLNode(xmldoc.GetElementsByTagName("NativePlace")[0]);
                    lbl_now_residing_place.Text = "Now Residing Place : " + CheckXMLNode(xmldoc.GetElementsByTagName("NowResidingPlace")[0]);
                    lbl_candidate_share.Text = "Candidate Share : " + CheckXMLNode(xmldoc.GetElementsByTagName("CandidateShare")[0]);
                    lbl_about_me.Text = "AboutMe : " + CheckXMLNode(xmldoc.GetElementsByTagName("AboutMe")[0]);
                    lbl_requirementfor_life_partner.Text = "Requirement for Life Partner : " + CheckXMLNode(xmldoc.GetElementsByTagName("RequirementforLifePartner")[0]);
                    lbl_last_login.Text = "Last updated : " + CheckXMLNode(xmldoc.GetElementsByTagName("LastLoggedIn")[0]);
                    // CheckXMLNode returns "" for a missing node, and int.Parse then throws
                    // FormatException, so AddressView and PaidStatus must be numeric in the
                    // response.
                    AddressView = int.Parse(CheckXMLNode(xmldoc.GetElementsByTagName("AddressView")[0]));
                    // A positive AddressView shows the button that reveals contact details; zero
                    // or negative shows the payment button instead.
                    if (AddressView > 0)
                    {
                        btnViewAddress.IsVisible = true;
                    }
                    else
                    {
                        btnPayment.IsVisible = true;
                    }

                    // Status values "1", "2" and "3" get the admin-style controls; every other
                    // value takes the else branch, which hides edit, delete, share and match
                    // buttons.
                    if (App.UserStatus == "1" || App.UserStatus == "2" || App.UserStatus == "3")
                    {
                        btnApprove.IsVisible = true;
                        btnUploadPhoto.IsVisible = true;
                        btnResendPassword.IsVisible = true;
                        
                        // The approve button's text becomes "Approve" only when the viewed
                        // profile's own UserStatus is "-1".
                        if (CheckXMLNode(xmldoc.GetElementsByTagName("UserStatus")[0]) == "-1")
                            btnApprove.Text = "Approve";

                        // The suggest button appears only when another profile was selected
                        // earlier and it differs from the one shown, so a profile is never
                        // suggested to itself.
                        if (App.SelectedProfileId != null && App.SelectedProfileId != sel_profile_id)
                        {
                            btnSuggestedTo.IsVisible = true;
                            btnSuggestedTo.Text = "Send to profile Id " + App.SelectedProfileId;
                        }
                       
                           
                        string sel_UserOwner = CheckXMLNode(xmldoc.GetElementsByTagName("UserOwner")[0]);
                        string sel_SiteName = CheckXMLNode(xmldoc.GetElementsByTagName("SiteName")[0]);
                        int sel_PaidStatus = int.Parse(CheckXMLNode(xmldoc.GetElementsByTagName("PaidStatus")[0]));
                        
                        // A PaidStatus of 1 prefixes the site name, e.g. "Paid to SiteA(Online
                        // Registration)" when UserOwner is "0".
                        if (sel_PaidStatus == 1)
                            sel_SiteName = "Paid to " + sel_SiteName;

                        if (sel_UserOwner == "0")
                            lbl_created_by.Text = sel_SiteName + "( Online Registration )";
                        else
                            lbl_created_by.Text = sel_SiteName + "(" + sel_UserOwner + ")";

                        if (sel_PaidStatus==0)
                            btnPaid.IsVisible = true;
                        else
                        {
                            // The same xmldoc variable is reused for the payment response, so the
                            // profile document is no longer reachable after this line.
                            xmldoc = api.PaymentDetails(sel_profile_id);
                            if (xmldoc != null)
                            {
                                Count = xmldoc.GetElementsByTagName("Name").Count;
                                if (Count>0)
                                {
                                    // Name, userId, Amount and PaymentDate are read by the same
                                    // index; if one list is shorter, CheckXMLNode yields "" for
                                    // the missing entries. Entries are appended with no separator
                                    // between them.
                                    for (int i = 0; i < Count; i++)
                                    {
                                        lbl_Payment_details.Text += CheckXMLNode(xmldoc.GetElementsByTagName("Name")[i]) + " (" + CheckXMLNode(xmldoc.GetElementsByTagName("userId")[i]) + ")";
                                        lbl_Payment_details.Text += "Amount is " + CheckXMLNode(xmldoc.GetElementsByTagName("Amount")[i]) + " (" + CheckXMLNode(xmldoc.GetElementsByTagName("PaymentDate")[i]) + ")";
                                    }
                                }
                            }
                        }
                       

                    }
                    else
                    {
                        btnDelete.IsVisible = false;
                        btnEdit.IsVisible = false;
                        btnWhatsAppShareProfile.IsVisible = false;
                        btnMatchCases.IsVisible = false;
                    }

                    // These three calls run only for a single matched profile, each making its own
                    // request; ProfileVisited logs the view under App.ProfileId.
                    GetHoroscope(sel_profile_id);
                    GetProfilePic(sel_profile_id);
                    ProfileVisited(App.ProfileId, sel_profile_id);
                }
            }
            // The image list is requested even when the profile request failed, so the photo popup
            // still has data.
            xmldoc = api.ProfileImageList(sel_profile_id);
            if(xmldoc!=null)
            {
                int Count = xmldoc.GetElementsByTagName("Id").Count;
                if (Count > 0)
                {
                    for (int i = 0; i < Count; i++)
                    {
                        li_profile_image.Add(int.Parse(CheckXMLNode(xmldoc.GetElementsByTagName("Id")[i])));
                        // The image flagged ProfileImg "1" becomes the main picture; if several
                        // are flagged, the last one in the list wins.
                        if (CheckXMLNode(xmldoc.GetElementsByTagName("ProfileImg")[i]) == "1")
                        {
                            img_profile.Source = App.profile_pic_url + "/" + CheckXMLNode(xmldoc.GetElementsByTagName("Id")[i]) + ".png";
                            img_profile_click.CommandParameter = CheckXMLNode(xmldoc.GetElementsByTagName("Id")[i]);
                        }
                    }
                }
                else
                {
                    // With no images, image 0 is shown and id 0 is added to the list, so the popup
                    // always gets at least one entry.
                    img_profile.Source = App.profile_pic_url + "/0.png";
                    img_profile_click.CommandParameter = "0";
                    li_profile_image.Add(0);
                }
            }

        }
        public void OnImageNameTapped(object sender, EventArgs args)
        {
            try
            {
                // Passes the list itself to the popup page, which then holds a reference to this
                // page's list.
                Navigation.PushModalAsync(new ShowPopupDemo(li_profile_image));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Turns any node into its text, and returns "" when the node is null. A node can be null
        /// when GetElementsByTagName(...)[i] is past the end of the list, because XmlNodeList's
        /// indexer returns null there.
        /// </summary>
        public string CheckXMLNode(XmlNode node)
        {
            try
            {
                return node.InnerText;
            }
            catch (Exception)
            {
                return "";
            }
        }
        private void btnMatchCases_OnClicked(object sender, EventArgs e)
        {
            // The id is recovered from the label text, e.g. "Profile ID : 1234" becomes "1234";
            // this relies on the label keeping exactly that prefix.
            string sel_profile_id = lbl_profile_id.Text.Replace("Profile ID : ", "");
            Navigation.PushModalAsync(new Search(sel_profile_id));
        }
        private void btnSuggestedTo_OnClicked(object sender, EventArgs e)
        {
            string sel_profile_id = lbl_profile_id.Text.Replace("Profile ID : ", "");
            CallAPI api = new CallAPI();
            // Sends the staff user's id, the earlier selected profile and the profile shown; the
            // confirmation is written without checking the call's result.
            api.StaffSuggestedProfile( App.ProfileId ,App.SelectedProfileId, sel_profile_id);
            lbl_message.Text = "This profile is suggested to " + App.SelectedProfileId;
        }
        private void btnEdit_OnClicked(object sender, EventArgs e)
        {
            string sel_profile_id = lbl_profile_id.Text.Replace("Profile ID : ", "");
            Navigation.PushModalAsync(new Registration(sel_profile_id));
        }
        private void btnApprove_OnClicked(object sender, EventArgs e)
        {
            string sel_profile_id = lbl_profile_id.Text.Replace("Profile ID : ", "");
            // Status 0 is the approve request; ChangeProfileStatus writes the server's message,
            // and this line then turns it green.
            ChangeProfileStatus(sel_profile_id, 0);
            lbl_message.TextColor = Color.Green;
        }
        private void btnDelete_OnClicked(object sender, EventArgs e)
        {
            string sel_profile_id = lbl_profile_id.Text.Replace("Profile ID : ", "");
            // Status 4 is the delete request; on a single status reply, ChangeProfileStatus shows
            // an alert and leaves for Home.
            ChangeProfileStatus(sel_profile_id, 4);
        }
        private void btnViewAddress_OnClicked(object sender, EventArgs e)
        {
            string sel_profile_id = lbl_profile_id.Text.Replace("Profile ID : ", "");
            // Reveals the contact fields that the XAML hides, replaces this button with call and
            // WhatsApp icons loaded from App.api_url, then records the view with the flag "1".
            lbl_phone.IsVisible = true;
            btnWhatsAppChat.IsVisible = true;
            lbl_address.IsVisible = true;
            lbl_email.IsVisible = true;
            btnViewAddress.IsVisible = false;
            btnCall.IsVisible = true;
            btnCall.Source = App.api_url + "/images/phone.png";
            btnWhatsAppChat.Source = App.api_url + "/images/whatsapp.png";
            CallAPI api = new CallAPI();
            api.AddressViewed(App.ProfileId, sel_profile_id, "1");
        }


        private void btnWhatsAppShareProfile_OnClicked(object sender, EventArgs e)
        {
            // Builds a CRLF-separated text from the labels already on screen, so the values shared
            // are the ones displayed. Marital status gets its prefix here because its label holds
            // only the raw value.
            string content = "\r\n\r\n";
            content += "Profile Details \r\n" + lbl_name.Text + lbl_age.Text + "\r\n" + lbl_profile_id.Text;
            content += "\r\n" + lbl_gender.Text;
            content += "\r\nMarital Status : " + lbl_marital_status.Text;
            content += "\r\n" + lbl_religion.Text;
            content += "\r\n" + lbl_caste.Text;
            content += "\r\n" + lbl_dob.Text;
            content += "\r\n" + lbl_height.Text;
            content += "\r\n" + lbl_complexion.Text;
            content += "\r\n" + lbl_any_health_problem.Text;

            content += "\r\n" + lbl_education.Text;
            content += "\r\n" + lbl_designation.Text;
            content += "\r\n" + lbl__father_designation.Text;
            content += "\r\n" + lbl__mother_designation.Text;
            content += "\r\n" + lbl_brother.Text;
            content += "\r\n" + lbl_sister.Text;


            // For user status "1" or "2", a second request fetches the current user's own profile,
            // and its phone number is appended as the contact to reach.
            if (App.UserStatus == "1" || App.UserStatus == "2")
            {
                CallAPI api = new CallAPI();
                XmlDocument Profileinputdoc = api.ProfileDetails(App.ProfileId);
                if (Profileinputdoc != null)
                {
                    int Count = Profileinputdoc.GetElementsByTagName("Id").Count;
                    if (Count == 1)
                    {
                        string ph = CheckXMLNode(Profileinputdoc.GetElementsByTagName("Phone")[0]);
                        content += "\r\n\r\n For more details call or whatsapp support team " + ph;
                    }
                }
               
            }

            IShare share = CrossShare.Current;
            // The site URL and store link go before the profile text; Url is left empty, so only
            // the Text and Title carry content.
            ShareMessage shareData = new ShareMessage
            {
                Text = "Website " + App.SiteURL + "      Mobile Application " + App.playstore_url+"         "+content,
                Title = App.SiteName,
                Url = ""
            };
            share.Share(shareData);
        }

        

        public void ChangeProfileStatus(string sel_profile_id, int status)
        {
            CallAPI api = new CallAPI();
            XmlDocument xmldoc = api.ChangeProfileStatus(sel_profile_id, status);
            if (xmldoc != null)
            {
                // Only a reply with exactly one status element updates the page; a null or
                // different reply leaves lbl_message unchanged.
                int Count = xmldoc.GetElementsByTagName("status").Count;
                if (Count == 1)
                {
                    lbl_message.Text = CheckXMLNode(xmldoc.GetElementsByTagName("status")[0]);
                    if (status == 0)
                    {
                        // Any "***" placeholder in the server text is replaced with the action
                        // name, and the approve button is hidden so it can't be pressed twice.
                        lbl_message.Text = lbl_message.Text.Replace("***", "approved");
                        btnApprove.IsVisible = false;
                    }
                    else if (status == 4)
                    {
                        lbl_message.Text = lbl_message.Text.Replace("***", "deleted");
                        // DisplayAlert is not awaited, so Home is pushed right away while the
                        // alert is still showing.
                        DisplayAlert("Alert", "Profle deleted successfully", "OK");
                        Navigation.PushModalAsync(new Home());
                    }
                }
            }
        }
        public void ProfileVisited(string profile_id, string visited_profile_id)
        {
            CallAPI api = new CallAPI();
            api.ProfileVisited(profile_id, visited_profile_id);
        }

        /// <summary>
        /// App.MenuId is set before Payments is built, so the value is already in place when that
        /// page is created.
        /// </summary>
        private async void btnPayments_OnClicked(object sender, EventArgs e)
        {
            App.MenuId = "M16";
            await Navigation.PushModalAsync(new Payments());
        }
      
        private void btnExpressInterest_OnClicked(object sender, EventArgs e)
        {
            string sel_profile_id = lbl_profile_id.Text.Replace("Profile ID : ", "");
            CallAPI api = new CallAPI();
            // The button is hidden after the request is sent, whatever the result, and the message
            // confirms the interest.
            api.ExpressInterest(App.ProfileId, sel_profile_id);
            btnExpressInterest.IsVisible = false;
            lbl_message.Text = "Your interest shared with this profile...";
        }
        private void btnPaid_OnClicked(object sender, EventArgs e)
        {
            string sel_profile_id = lbl_profile_id.Text.Replace("Profile ID : ", "");
            CallAPI api = new CallAPI();
            // Records a payment from the current user for this profile with the fixed amount
            // string "1000", then hides the paid and interest buttons.
            api.Payment(App.ProfileId, sel_profile_id,"1000");
            btnExpressInterest.IsVisible = false;
            lbl_message.Text = "Payment details updated...";
            btnPaid.IsVisible = false;
        }
        private void btnMessage_OnClicked(object sender, EventArgs e)
        {
            string sel_profile_id = lbl_profile_id.Text.Replace("Profile ID : ", "");
            Navigation.PushModalAsync(new Messages(sel_profile_id));
        }
        private async void btnCall_OnClicked(object sender, EventArgs e)
        {
            // The phone label text includes its prefix, so only a null or empty label skips the
            // call.
            if (!string.IsNullOrEmpty(lbl_phone.Text))
            {
                string mob_number = lbl_phone.Text.Replace("Phone     : ", "");
                // Keeps the first ten characters, e.g. "9876543210, 9123456789" becomes
                // "9876543210".
                if (mob_number.Length > 10)
                    mob_number = mob_number.Remove(10);

                // Call has no awaits inside, so it finishes before the feedback page is pushed;
                // that page opens even when the dialer failed.
                await Call(mob_number);
                string sel_profile_id = lbl_profile_id.Text.Replace("Profile ID : ", "");
                Navigation.PushModalAsync(new CallFeedback(sel_profile_id));
            }

        }
        private async void btnWhatsAppChat_OnClicked(object sender, EventArgs e)
        {
            try
            {
                // The digits "91" are placed before the number taken from the phone label, without
                // the ten-character cut used for calls; any failure is shown in an alert.
                Xamarin.Forms.OpenWhatsApp.Chat.Open("91" + lbl_phone.Text.Replace("Phone     : ", ""), "Hi,");
            }
            catch (Exception ex)
            {
                await DisplayAlert("Erro", ex.Message, "OK");
            }
        }

        /// <summary>
        /// Opens the platform dialer through Xamarin.Essentials and swallows every exception, so
        /// callers can't tell whether dialing started.
        /// </summary>
        public async Task Call(string number)
        {
            try
            {
                PhoneDialer.Open(number);
            }
            catch (FeatureNotSupportedException )
            {
                // Phone Dialer is not supported on this device.
            }
            catch (Exception )
            {
                // Other error has occurred.
            }
        }
        private void btnResendPassword_OnClicked(object sender, EventArgs e)
        {
            ResendPassword();
        }
        public void ResendPassword()
        {
            // Takes the number from the phone label; a label shorter than its prefix is returned
            // by Replace as it stands.
            string mob_number = lbl_phone.Text.Replace("Phone     : ", "");
            if (mob_number.Length > 10)
                mob_number = mob_number.Remove(10);
            // After the cut to ten characters, only numbers of exactly ten characters are sent,
            // e.g. "98765" fails with the invalid number message.
            if (mob_number.Length == 10)
            {
                CallAPI api = new CallAPI();
                XmlDocument xmldoc = api.ResendPassword(mob_number);
                if (xmldoc != null)
                {
                    // Success is judged only by there being exactly one message element; its text
                    // is not read.
                    if (xmldoc.GetElementsByTagName("message").Count == 1)
                    {
                        string msg = "Password send to " + mob_number;
                        lbl_message.Text = msg;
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
       
        private void btnUploadPhoto_OnClicked(object sender, EventArgs e)
        {
            // App.MenuId is set before WebPages is built, so the value is already in place when
            // that page is created, with this profile's id.
            App.MenuId = "M14";
            string sel_profile_id = lbl_profile_id.Text.Replace("Profile ID : ", "");
            Navigation.PushModalAsync(new WebPages(sel_profile_id));
        }
        private void GetHoroscope(string sel_profile_id)
        {
            CallAPI api = new CallAPI();
            XmlDocument xmldoc = api.GetHoroscope(sel_profile_id);

            if (xmldoc != null)
            {
                // Horoscope labels are filled only when exactly one userId element is returned;
                // otherwise they keep their XAML defaults.
                if (xmldoc.GetElementsByTagName("userId").Count == 1)
                {
                    lbl_star.Text = "Star : " + CheckXMLNode(xmldoc.GetElementsByTagName("star")[0]);
                    lbl_horoscope_type.Text = "Horoscope Type : " + CheckXMLNode(xmldoc.GetElementsByTagName("horoscopeType")[0]);
                    lbl_sistadasa.Text = "Shishtadasa   : " + CheckXMLNode(xmldoc.GetElementsByTagName("shishtadasa")[0]);
                    lbl_birth_time.Text = "Birth Time : " + CheckXMLNode(xmldoc.GetElementsByTagName("birthTime")[0]);

                }
            }
        }
        private void GetProfilePic(string sel_profile_id)
        {
            CallAPI api = new CallAPI();
            // Makes its own image-list request, separate from the one at the end of
            // DisplayProfileDetails.
            XmlDocument xmldoc = api.ProfileImageList(sel_profile_id);
            if(xmldoc!=null)
            {
                int Count = xmldoc.GetElementsByTagName("Id").Count;
                // Shows up to three thumbnails in list order, one per Id; e.g. two images make
                // img_profile1 and img_profile2 visible, and img_profile3 stays hidden.
                if(Count>0)
                {
                    
                    // InnerXml is read directly here rather than through CheckXMLNode; the Count
                    // checks keep the index inside the list.
                    string image_id = xmldoc.GetElementsByTagName("Id")[0].InnerXml;
                    img_profile1.IsVisible = true;
                    img_profile1.Source = App.profile_pic_url + "/" + image_id + ".png";
                  
                }
                if (Count >1)
                {
                    
                    string image_id = xmldoc.GetElementsByTagName("Id")[1].InnerXml;
                    img_profile2.IsVisible = true;
                    img_profile2.Source = App.profile_pic_url + "/" + image_id + ".png";
                   
                }
                if (Count > 2)
                {
                   
                    string image_id = xmldoc.GetElementsByTagName("Id")[2].InnerXml;
                    img_profile3.IsVisible = true;
                    img_profile3.Source = App.profile_pic_url + "/" + image_id + ".png";
                    
                }
                
              
            }
        }

    }
}
