/*
 * Runs the page for creating a new matrimonial profile or editing an existing one. Editing loads
 * the saved profile into the form through profileDetails, and DisplayCaste refills the caste list
 * whenever the religion changes. Register_OnClicked works in three steps. It first checks the
 * mobile number against the service, then checks the other required fields, and finally saves the
 * form. After a successful save it reloads the profile, may fill the App session fields and site
 * details, and opens the detailed registration page. The page tracks the profile being saved in
 * sel_profile_id, where "0" marks a new profile until the service returns an id.
 */
using System;
using System.Globalization;
using System.Security.Cryptography;
using System.Xml;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Matrimonial
{
    // Learn more about making custom code visible in the Xamarin.Forms previewer
    // by visiting https://aka.ms/xamarinforms-previewer
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Registration : ContentPage
    {
        /// <summary>
        /// Holds the id sent to the mobile check and the save call. The edit constructor sets it,
        /// and a successful save replaces it with the returned Id.
        /// </summary>
        private string sel_profile_id = "0";
        /// <summary>
        /// Used for a new profile, so sel_profile_id stays "0" and no details are loaded.
        /// </summary>
        public Registration()
        {
            InitializeComponent();

            // Users with status "1" or "2" get no password field. On save, a random four-digit
            // code is generated for them instead.
            if (App.UserStatus == "1" || App.UserStatus == "2")
            {
                password.IsVisible = false;
            }

            // Dates after 18 years ago cannot be picked. The initial date equals that limit, which
            // the DOB check in Register_OnClicked treats as not chosen.
            DOB.MaximumDate = DateTime.Now.AddYears(-18);
            DOB.Date = DateTime.Now.AddYears(-18);

            sel_profile_id = "0";
        }

        public Registration(string edit_profile_id)
        {
            InitializeComponent();

            if (App.UserStatus == "1" || App.UserStatus == "2")
            {
                password.IsVisible = false;
            }

            DOB.MaximumDate = DateTime.Now.AddYears(-18);
            DOB.Date = DateTime.Now.AddYears(-18);

            // Takes the profile being edited, so the save call updates that profile.
            sel_profile_id = edit_profile_id;

            // Edits always hide the password whatever the status, so saving an edit always
            // generates a new code.
            password.IsVisible = false;

            // Runs after the DOB defaults are set, so a loaded date of birth replaces them.
            profileDetails(sel_profile_id);
        }

        /// <summary>
        /// Returning true stops the default back action. Instead a new modal page is pushed: Home
        /// when a profile is signed in, otherwise MainPage.
        /// </summary>
        protected override bool OnBackButtonPressed()
        {
            if (App.ProfileId != null)
                Navigation.PushModalAsync(new Home());
            else
                Navigation.PushModalAsync(new MainPage());
            return true;
        }

        /// <summary>
        /// Any exception ends loading silently. Fields set before the failure stay filled and the
        /// rest keep their defaults.
        /// </summary>
        public void profileDetails(string sel_profile_id)
        {
            try
            {
                CallAPI callAPI = new CallAPI();

                XmlDocument xmldoc = callAPI.ProfileDetails(sel_profile_id);

                if (xmldoc != null)
                {
                    // A reply is loaded only when it holds exactly one Id. With zero or several
                    // records the form is left untouched.
                    int noOfRecords = xmldoc.GetElementsByTagName("Id").Count;

                    if (noOfRecords == 1)
                    {
                        name.Text = CheckXMLNode(xmldoc.GetElementsByTagName("Name")[0]);

                        // Only "0" selects Male. Any other value, including an empty one from a
                        // missing tag, selects Female.
                        if (CheckXMLNode(xmldoc.GetElementsByTagName("Gender")[0]) == "0")
                            gender.SelectedItem = "Male";
                        else
                            gender.SelectedItem = "Female";

                        address.Text = CheckXMLNode(xmldoc.GetElementsByTagName("Address")[0]);

                        mobile_number.Text = CheckXMLNode(xmldoc.GetElementsByTagName("Phone")[0]);

                        email.Text = CheckXMLNode(xmldoc.GetElementsByTagName("EMail")[0]);

                        height.Text = CheckXMLNode(xmldoc.GetElementsByTagName("Height")[0]);

                        maritalstatus.SelectedItem = CheckXMLNode(xmldoc.GetElementsByTagName("MaritalStatus")[0]);

                        district.SelectedItem = CheckXMLNode(xmldoc.GetElementsByTagName("District")[0]);
                        state.SelectedItem = CheckXMLNode(xmldoc.GetElementsByTagName("State")[0]);
                        religion.SelectedItem = CheckXMLNode(xmldoc.GetElementsByTagName("Religion")[0]);

                        // If the loaded religion is not among the picker items, SelectedIndex is
                        // -1 and this indexing throws. The outer catch then leaves caste and DOB
                        // unset.
                        string sel_rel = religion.Items[religion.SelectedIndex];

                        // The caste list is loaded before the caste is selected, because the
                        // selection is matched against the picker's items.
                        DisplayCaste(sel_rel);

                        caste.SelectedItem = CheckXMLNode(xmldoc.GetElementsByTagName("Caste")[0]);

                        try
                        {
                            // DateTime.Parse uses the device culture. A text it cannot read falls
                            // through to the day.month.year split below.
                            DOB.Date = DateTime.Parse(CheckXMLNode(xmldoc.GetElementsByTagName("DOB")[0]));
                        }
                        catch
                        {
                            string curr_dob = CheckXMLNode(xmldoc.GetElementsByTagName("DOB")[0]);
                            string[] fields = curr_dob.Split('.');
                            // For example "25.12.1990" splits into 25, 12 and 1990, giving 25
                            // December 1990. A text without two dots throws, and the outer catch
                            // leaves the default date.
                            DOB.Date = new DateTime(int.Parse(fields[2]), int.Parse(fields[1]), int.Parse(fields[0]));
                        }
                    }
                }
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// Any null or failing node reads as an empty string, so a missing tag in the reply leaves
        /// the field empty and does not throw. The node's text is read, so "&amp;" comes back as "&".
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

        /// <summary>
        /// Reloads the caste list for the religion now picked.
        /// </summary>
        public void ReligionOnSelectedIndexChanged(object sender, EventArgs e)
        {
            DisplayCaste(religion.Items[religion.SelectedIndex]);
        }

        /// <summary>
        /// Replaces the caste list with the service's castes for the given religion. On a null
        /// reply, the old list stays and a connectivity message is shown.
        /// </summary>
        public void DisplayCaste(string religion)
        {
            CallAPI callAPI = new CallAPI();

            XmlDocument xmldoc = callAPI.Caste(religion);

            if (xmldoc != null)
            {
                // The count of "id" tags drives the loop, so the reply is read as having one
                // "caste" tag per "id".
                int noOfRecords = xmldoc.GetElementsByTagName("id").Count;

                caste.Items.Clear();
                for (int i = 0; i < noOfRecords; i++)
                {
                    // InnerXml keeps escaped markup such as "&amp;" as written, unlike
                    // CheckXMLNode, which returns the decoded text.
                    caste.Items.Add(xmldoc.GetElementsByTagName("caste")[i].InnerXml);
                }

                this.BindingContext = this;
            }
            else
            {
                lbl_message.Text = "Please check your internet connectivity or try after some time";
            }
        }

        /// <summary>
        /// A Message left empty after every check lets the save go ahead. A mobile number already
        /// in use ends the method at once, before any other check.
        /// </summary>
        void Register_OnClicked(object sender, EventArgs e)
        {
            // Each later check puts its line in front of Message. With name and gender both
            // missing, the text reads "**Please enter name" first, then "**Please select gender".
            string Message = "";

            //******* Validate Mobile Number ******* //
            if (string.IsNullOrWhiteSpace(mobile_number.Text) == true)
            {
                Message = "**Please ener mobile number with 10 digits\n" + Message;
                mobile_number.Focus();
            }
            else if (mobile_number.Text.Length != 10)
            {
                Message = "**Please ener mobile number with 10 digits\n" + Message;
                mobile_number.Focus();
            }
            else
            {

                CallAPI callAPIMobile = new CallAPI();

                // Reached only for a non-blank 10-character number. Only the length is checked, so
                // a 10-character number is never rejected here for holding non-digits.
                XmlDocument xmldocmobile = callAPIMobile.CheckProfileExistsorNot(sel_profile_id, mobile_number.Text);

                if (xmldocmobile != null)
                {
                    int record_count = xmldocmobile.GetElementsByTagName("Id").Count;

                    // Any returned Id means the number is taken. The user is alerted and sent away
                    // without the form being saved.
                    if (record_count != 0)
                    {
                        string profile_id = xmldocmobile.GetElementsByTagName("Id")[0].InnerXml;
                        string profile_name = xmldocmobile.GetElementsByTagName("Name")[0].InnerXml;

                        Message = "This mobile number is already exists with profile " + profile_name + "(" + profile_id + ")";

                        // Neither the alert nor the page push is awaited, so the push starts while
                        // the alert is still open.
                        DisplayAlert("Alert", Message, "OK");

                        if (App.ProfileId != null)
                        {
                            Navigation.PushModalAsync(new Home());
                        }
                        else
                        {
                            Navigation.PushModalAsync(new ProfileLogin());
                        }
                        return;
                    }
                }
                else
                {
                    // Assigned rather than prepended, since it is the first text. A non-empty
                    // Message also blocks the save.
                    Message = "Please check your internet connection and try again...";
                }
            }


            // The password is required only when its field is shown.
            if (password.IsVisible)
            {
                //******* Validate Password ******* //
                if (string.IsNullOrWhiteSpace(password.Text) == true)
                {
                    Message = "**Please ener password\n" + Message;
                    password.Focus();
                }
            }

            //******* Validate Caste ******* //
            if (caste.SelectedItem == null)
            {
                Message = "**Please select caste\n" + Message;
            }

            //******* Validate Religion ******* //
            if (religion.SelectedItem == null)
            {
                Message = "**Please select religion\n" + Message;
                religion.Focus();
            }

            //******* Validate Height ******* //
            if (string.IsNullOrWhiteSpace(height.Text) == true)
            {
                Message = "**Please enter height in cm\n" + Message;
                height.Focus();
            }

            //******* Validate State ******* //
            if (state.SelectedItem == null)
            {
                Message = "**Please select state\n" + Message;
                state.Focus();
            }

            //******* Validate Location ******* //
            if (district.SelectedItem == null)
            {
                Message = "**Please select district\n" + Message;
                district.Focus();
            }

            //******* Validate Address ******* //
            if (string.IsNullOrWhiteSpace(address.Text) == true)
            {
                Message = "**Please ener address\n" + Message;
                address.Focus();
            }

            //******* Validate DOB ******* //
            // The picker starts at exactly 18 years ago, so a date still equal to that day counts
            // as not chosen. A user who really turns 18 today is rejected by this check.
            if (DOB.Date.ToShortDateString() == DateTime.Now.AddYears(-18).ToShortDateString())
            {
                Message = "**Please select valied date of birth\n" + Message;
                DOB.Focus();
            }

            //******* Validate Gender ******* //
            if (gender.SelectedItem == null)
            {
                Message = "**Please select gender\n" + Message;
                gender.Focus();
            }

            //******* Validate Marital Status ******* //
            if (maritalstatus.SelectedItem == null)
            {
                Message = "**Please select marital status\n" + Message;
                maritalstatus.Focus();
            }

            //******* Validate Name ******* //
            if (string.IsNullOrWhiteSpace(name.Text) == true)
            {
                Message = "**Please enter name\n" + Message;
                name.Focus();
            }

            // The full list appears both on the page label and in an alert.
            if (Message != "")
            {
                lbl_message.Text = Message;
                DisplayAlert("Alert", Message, "OK");
            }
            else
            {
                // The signed-in id from App, or "0" when none, is passed separately from
                // sel_profile_id as the last argument of the save call.
                string profile_id = "0";
                if (App.ProfileId != null)
                    profile_id = App.ProfileId;

                string curr_password = "";

                // With the password hidden, a code is generated. ResendPassword later sends it to
                // the mobile number.
                if (!password.IsVisible)
                {
                    using (RandomNumberGenerator rng = RandomNumberGenerator.Create())
                    {
                        byte[] bytes = new byte[4];
                        rng.GetBytes(bytes);
                        // The four random bytes are read as an unsigned number. For example 20000
                        // % 8999 = 2002, plus 1000 gives 3002. The result always lies between 1000
                        // and 9998.
                        curr_password = (1000 + (int)(BitConverter.ToUInt32(bytes, 0) % 8999)).ToString();
                    }
                }
                else
                    curr_password = password.Text;

                // The invariant culture keeps '/' as the separator, whatever the device's culture,
                // so the service always gets dd/MM/yyyy.
                string selected_dob = DOB.Date.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture);

                CallAPI callAPIReg = new CallAPI();

                // Every picker has passed its null check here, so the ToString calls have values
                // to read.
                XmlDocument xmldocuser = callAPIReg.Registration(sel_profile_id, name.Text, gender.SelectedItem.ToString(), selected_dob, mobile_number.Text, email.Text, address.Text, district.SelectedItem.ToString(), state.SelectedItem.ToString(), height.Text, religion.SelectedItem.ToString(), caste.SelectedItem.ToString(), maritalstatus.SelectedItem.ToString(), curr_password, profile_id);

                if (xmldocuser != null)
                {
                    if (xmldocuser.GetElementsByTagName("Id").Count == 1)
                    {
                        // A new profile's "0" becomes the id the service assigned. That id is used
                        // for the reload and for navigation.
                        sel_profile_id = xmldocuser.GetElementsByTagName("Id")[0].InnerXml;


                        if (Application.Current.Properties != null)
                        {
                            // The saved profile is fetched again, so the session fields come from
                            // the service rather than from the form.
                            xmldocuser = callAPIReg.ProfileDetails(sel_profile_id);

                            if (xmldocuser != null)
                            {
                                int noOfRecords = xmldocuser.GetElementsByTagName("Id").Count;

                                // Only a user with status "0" or "-1" gets session details. Status
                                // "1" or "2" keeps the current session; the password is texted
                                // either way.
                                if (noOfRecords == 1 && (App.UserStatus == "0" || App.UserStatus == "-1"))
                                {
                                    App.ProfileId = xmldocuser.GetElementsByTagName("Id")[0].InnerXml;
                                    App.Name = xmldocuser.GetElementsByTagName("Name")[0].InnerXml;
                                    App.Caste = xmldocuser.GetElementsByTagName("Caste")[0].InnerXml;
                                    App.Religion = xmldocuser.GetElementsByTagName("Religion")[0].InnerXml;
                                    App.Gender = xmldocuser.GetElementsByTagName("Gender")[0].InnerXml;
                                    App.UserStatus = xmldocuser.GetElementsByTagName("UserStatus")[0].InnerXml;
                                    App.PaidStatus = xmldocuser.GetElementsByTagName("PaidStatus")[0].InnerXml;
                                    App.SiteId = xmldocuser.GetElementsByTagName("SiteId")[0].InnerXml;
                                    // Uses the SiteId just stored. Site fields are set only when
                                    // the reply holds exactly one "id".
                                    xmldocuser = callAPIReg.GetSiteDetails(App.SiteId);

                                    if (xmldocuser != null)
                                    {
                                        if (xmldocuser.GetElementsByTagName("id").Count == 1)
                                        {
                                            App.SiteName = xmldocuser.GetElementsByTagName("name")[0].InnerXml;
                                            App.OfficeAddress = xmldocuser.GetElementsByTagName("address")[0].InnerXml;
                                            App.OfficePhone = xmldocuser.GetElementsByTagName("OfficePhone")[0].InnerXml;
                                            App.SiteURL = xmldocuser.GetElementsByTagName("url")[0].InnerXml;
                                            App.GPayId = xmldocuser.GetElementsByTagName("GPayId")[0].InnerXml;
                                            App.GPayName = xmldocuser.GetElementsByTagName("GPayName")[0].InnerXml;
                                            App.GPayAmount = xmldocuser.GetElementsByTagName("GPayAmount")[0].InnerXml;
                                        }
                                    }

                                    callAPIReg.ResendPassword(mobile_number.Text);
                                }
                                else if (noOfRecords == 1)
                                    callAPIReg.ResendPassword(mobile_number.Text);
                            }
                        }
                    }
                    else
                    {
                        // Reached when the reply holds zero or several Ids. Returning keeps the
                        // user on the form with their entries.
                        DisplayAlert("Alert", "Failed to register. Please contact support team or try after sometime ", "OK");
                        return;
                    }
                }
                else
                {
                    // A null reply from the save also leaves the form as it was.
                    DisplayAlert("Alert", "Failed to register. Please contact support team or try after sometime ", "OK");
                    return;
                }

                // Only a save that returned exactly one Id gets here, with that id in
                // sel_profile_id. A non-numeric id throws here.
                if (Int32.Parse(sel_profile_id) > 0)
                {
                    // The detailed registration page is opened for the saved id. An id of 0 or
                    // less leaves the user on this page.
                    Navigation.PushModalAsync(new RegistrationDetailed(sel_profile_id));
                }
            }
        }
    }
}
