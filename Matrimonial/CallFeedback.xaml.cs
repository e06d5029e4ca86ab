/*
 * Records feedback on a phone call, starting either from a profile id or from a bare mobile
 * number. The profile constructor uses CallAPI to fill the name, age and id labels and mob_number.
 * It then gathers the profile's image ids into li_profile_image, which the image tap opens in a
 * popup. The number constructor makes no lookups and sets profile_id to "0". On submit, the chosen
 * feedback goes to the server with App.ProfileId, profile_id and mob_number, and profile_id picks
 * the next page.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Matrimonial
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CallFeedback : ContentPage
    {
        string mob_number;
        List<int> li_profile_image = new List<int>();
        string profile_id;
        int callfrom = 0;

        public CallFeedback(string sel_profile_id)
        {
            InitializeComponent();
            // DisplayProfileDetails gets the id as an argument, so assigning profile_id after it
            // does not affect the lookup.
            DisplayProfileDetails(sel_profile_id);

            profile_id = sel_profile_id;
        }

        public CallFeedback(string mob, int status)
        {
            InitializeComponent();
            lbl_feedback.Text = "Call Feedback from " + mob;
            mob_number = mob;
            // "0" means no profile is attached; btn_submit_OnClicked checks this value to open
            // Call instead of ProfileDetails.
            profile_id = "0";
            callfrom = 1;
        }

        public void DisplayProfileDetails(string sel_profile_id)
        {
            CallAPI api = new CallAPI();
            XmlDocument response = api.ProfileDetails(sel_profile_id);
            if (response != null)
            {
                int cnt = response.GetElementsByTagName("Id").Count;

                // Fields are filled only when exactly one Id comes back; with zero or several, the
                // labels keep their XAML text and mob_number stays null.
                if (cnt == 1)
                {
                    lbl_name.Text = CheckXMLNode(response.GetElementsByTagName("Name")[0]);
                    lbl_age.Text = " (" + CheckXMLNode(response.GetElementsByTagName("Age")[0]) + " Year)";
                    lbl_profile_id.Text = "Profile ID : " + CheckXMLNode(response.GetElementsByTagName("Id")[0]);
                    // Reads lbl_name.Text, which was set just above, so the heading shows the
                    // profile's name.
                    lbl_feedback.Text = "Call Feedback from " + lbl_name.Text;
                    mob_number = CheckXMLNode(response.GetElementsByTagName("Phone")[0]);
                }
            }

            #region Image List

            response = api.ProfileImageList(sel_profile_id);

            if (response != null)
            {
                // The Id count drives the loop, and ProfileImg is read at the same index, pairing
                // the i-th flag with the i-th Id.
                int res_cnt = response.GetElementsByTagName("Id").Count;

                if (res_cnt > 0)
                {
                    for (int i = 0; i < res_cnt; i++)
                    {
                        // Int32.Parse throws on non-numeric Id text, including the "" returned for
                        // a missing node.
                        li_profile_image.Add(Int32.Parse(CheckXMLNode(response.GetElementsByTagName("Id")[i])));

                        // If several images carry flag "1", the last one is shown; if none does,
                        // img_profile keeps its XAML source while the id list is still filled.
                        if (CheckXMLNode(response.GetElementsByTagName("ProfileImg")[i]) == "1")
                        {
                            img_profile.Source = App.profile_pic_url + "/" + CheckXMLNode(response.GetElementsByTagName("Id")[i]) + ".png";
                            img_profile_click.CommandParameter = CheckXMLNode(response.GetElementsByTagName("Id")[i]);
                        }
                    }
                }
                else
                {
                    // With no images, a 0.png placeholder is shown and id 0 is stored, so the
                    // popup list always has an entry.
                    img_profile.Source = App.profile_pic_url + "/0.png";
                    img_profile_click.CommandParameter = "0";
                    li_profile_image.Add(0);
                }
            }
            #endregion
        }

        /// <summary>
        /// Returns "" when the node is null, so missing tags read as empty text. The node's text
        /// is read, so "&amp;" comes back as "&".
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

        public void OnImageNameTapped(Object sender,EventArgs args)
        {
            try
            {
                // Passes the collected image ids to ShowPopupDemo; the push is not awaited.
                Navigation.PushModalAsync(new ShowPopupDemo(li_profile_image));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        void btn_submit_OnClicked(Object sender, EventArgs e)
        {
            // If no feedback is selected, SelectedItem is null and ToString throws before any API
            // call.
            string feedback_value = feedback.SelectedItem.ToString();
            CallAPI api = new CallAPI();
            api.FeedBack(App.ProfileId, profile_id, mob_number, feedback_value);

            if (profile_id != "0")
                Navigation.PushModalAsync(new ProfileDetails(profile_id));
            else
                Navigation.PushModalAsync(new Call());

        }
    }
}
