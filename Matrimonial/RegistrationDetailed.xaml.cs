using System;
using System.Xml;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Matrimonial
{   [XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class RegistrationDetailed : ContentPage
	{   string sel_profile_id = "0";

        public RegistrationDetailed (string edit_profile_id)
		{
			InitializeComponent ();
			// The id is appended to the "Profile Id : " header text.
			lbl_header.Text += edit_profile_id;
            sel_profile_id = edit_profile_id;
            // The details load synchronously while the page is being constructed.
            profileDetails();
        }

        public void profileDetails()
        {
            // Saving stays off until the stored details are on the form, so a service or parsing
            // failure, which is swallowed below, can't overwrite them with a blank form.
            btn_register.IsEnabled = false;
            try
            {
                CallAPI api = new CallAPI();
                XmlDocument doc = api.ProfileDetails(sel_profile_id);

                if (doc != null)
                {
                    var count = doc.GetElementsByTagName("Id").Count;
                    // Fields are filled only when the reply holds exactly one Id element. With
                    // zero or several, the form keeps its XAML defaults.
                    if (count == 1)
                    {
                        complextion.Text = CheckXMLNode(doc.GetElementsByTagName("Complexion")[0]);
                        healthproblem.Text = CheckXMLNode(doc.GetElementsByTagName("HealthProblem")[0]);
                        // The value is saved as level + " :-" + detail, so it is split the same way.
                        // A value with " :-" twice splits into three parts, so neither branch below
                        // fills the detail field.
                        string[] edu_details = CheckXMLNode(doc.GetElementsByTagName("Education")[0]).Split(new[] { " :-" }, StringSplitOptions.None);
                        if (edu_details.Length == 2)
                        {
                            education_details.Text = edu_details[1];
                            education.SelectedItem = edu_details[0];
                        }
                            

                        if (edu_details.Length == 1)
                            education_details.Text = edu_details[0];

                        DesignationDetails.Text = CheckXMLNode(doc.GetElementsByTagName("Designation")[0]);
                        MonthlyIncome.Text = CheckXMLNode(doc.GetElementsByTagName("MonthlyIncome")[0]);
                        
                        NameofFather.Text = CheckXMLNode(doc.GetElementsByTagName("NameofFather")[0]);
                        OccupationFather.Text = CheckXMLNode(doc.GetElementsByTagName("OccupationofFather")[0]);
                        
                        NameofMother.Text = CheckXMLNode(doc.GetElementsByTagName("NameofMother")[0]);
                        OccupationMother.Text = CheckXMLNode(doc.GetElementsByTagName("OccupationofMother")[0]);
                        
                        BrotherMarried.Text = CheckXMLNode(doc.GetElementsByTagName("BrothersMarried")[0]);
                        BrotherUnmarried.Text = CheckXMLNode(doc.GetElementsByTagName("BrothersUnMarried")[0]);
                        SisterMarried.Text = CheckXMLNode(doc.GetElementsByTagName("SistersMarried")[0]);
                        SisterUnmarried.Text = CheckXMLNode(doc.GetElementsByTagName("SistersUnMarried")[0]);
                        
                        NowResidingPlace.Text = CheckXMLNode(doc.GetElementsByTagName("NowResidingPlace")[0]);
                        ShareoftheCandidate.Text = CheckXMLNode(doc.GetElementsByTagName("CandidateShare")[0]);
                        
                        AboutMe.Text = CheckXMLNode(doc.GetElementsByTagName("AboutMe")[0]);
                        Requirements.Text = CheckXMLNode(doc.GetElementsByTagName("RequirementforLifePartner")[0]);

                        nativedistrict.SelectedItem = CheckXMLNode(doc.GetElementsByTagName("NativePlace")[0]);
                        btn_register.IsEnabled = true;
                    }
                }
            }
            catch (Exception)
            {

            }
            if (!btn_register.IsEnabled)
                lbl_message.Text = "Please check your internet connectivity or try after some time";
        }
        private void Register_OnClicked(object sender, EventArgs e)
        {
            string user_id = "0";
            // Without a logged-in profile id, "0" is sent as the user id.
            if (App.ProfileId != null)
                user_id = App.ProfileId;

            string health_problem = "No";
            // A stored level that is not one of the picker's items leaves it unselected.
            if (education.SelectedItem == null)
            {
                lbl_message.Text = "**Please select education";
                return;
            }
            // The saved value is built as "<level> :-<detail>", for example "Graduate :-BSc
            // Physics". The loader above splits that value on " :-".
            string educationdetails = education.SelectedItem.ToString() + " :-" + education_details.Text;
            // The "health problem" entry falls back to "No" only when the text is null, not when it
            // is empty.
            if (healthproblem.Text != null)
                health_problem = healthproblem.Text;

            CallAPI api = new CallAPI();
            XmlDocument xmldoc = api.RegistrationDetailed(sel_profile_id, complextion.Text, health_problem,
                educationdetails, DesignationDetails.Text, MonthlyIncome.Text, ShareoftheCandidate.Text,
                Convert.ToString(nativedistrict.SelectedItem), NowResidingPlace.Text, NameofFather.Text,
                OccupationFather.Text, NameofMother.Text, OccupationMother.Text, BrotherMarried.Text,
                BrotherUnmarried.Text, SisterMarried.Text,SisterUnmarried.Text, AboutMe.Text, 
                Requirements.Text, user_id);
            if (xmldoc == null)
            {
                lbl_message.Text = "Please check your internet connectivity or try after some time";
                return;
            }
            // The id must parse as an integer or this throws. With the default "0", the update is
            // still sent but no web page opens.
            if (Int32.Parse(sel_profile_id) > 0)
            {
                Navigation.PushModalAsync(new WebPages(sel_profile_id));
            }
                

        }

        public string CheckXMLNode(XmlNode node)
        {
            try
            {
                // A missing tag makes the indexer return null, so this throws. The catch then
                // turns it into an empty field instead of aborting the whole load. The node's
                // text is read, so "&amp;" comes back as "&".
                return node.InnerText;
            }
            catch (Exception)
            {
                return "";
            }
        }
    }
}
