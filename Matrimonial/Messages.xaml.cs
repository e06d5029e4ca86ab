/*
 * Shows a chat page for one selected profile. The constructor with an id first fetches that
 * profile's name, age and id, then its image list, then the chat history between the signed-in
 * profile and it. All of these come from CallAPI XML responses read by tag name. The collected
 * image ids go to a popup when the picture is tapped. Sending posts a formatted line and reloads
 * the whole conversation, reading the other profile's id back from the label text, so
 * DisplayProfileDetails must have filled that label first.
 */
using System;
using System.Collections.Generic;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using System.Xml;

namespace Matrimonial
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Messages : ContentPage
    {
        /// <summary>
        /// Image ids gathered by DisplayProfileDetails; it holds the single id 0 when the response
        /// has no Id elements.
        /// </summary>
        List<int> li_profile_image = new List<int>();

        public Messages()
        {
            InitializeComponent();
        }

        public Messages(string sel_profile_id)
        {
            InitializeComponent();
            DisplayProfileDetails(sel_profile_id);
            DisplayMessages(sel_profile_id);
        }

        public void DisplayProfileDetails(string sel_profile_id)
        {
            CallAPI api = new CallAPI();
            XmlDocument doc = api.ProfileDetails(sel_profile_id);
            if (doc != null)
            {
                int len = doc.GetElementsByTagName("Id").Count;
                // Details are shown only when exactly one Id element came back; otherwise the
                // labels keep their current text.
                if (len == 1)
                {
                    lbl_name.Text = CheckXMLNode(doc.GetElementsByTagName("Name")[0]);
                    lbl_age.Text = " (" + CheckXMLNode(doc.GetElementsByTagName("Age")[0]) + " Year)";
                    lbl_profile_id.Text = "Profile ID : " + CheckXMLNode(doc.GetElementsByTagName("Id")[0]);
                }
            }
            doc = api.ProfileImageList(sel_profile_id);
            if (doc != null)
            {
                int length = doc.GetElementsByTagName("Id").Count;
                if (length > 0)
                {
                    for(int i =0; i<length; i++)
                    {
                        li_profile_image.Add(int.Parse(CheckXMLNode(doc.GetElementsByTagName("Id")[i])));
                        // Index i pairs each Id with the ProfileImg at the same position; if
                        // several are flagged "1", the last one sets the picture.
                        if(CheckXMLNode(doc.GetElementsByTagName("ProfileImg")[i])=="1")
                        {
                            img_profile.Source = App.profile_pic_url + "/" + CheckXMLNode(doc.GetElementsByTagName("Id")[i])+".png";
                            img_profile_click.CommandParameter = CheckXMLNode(doc.GetElementsByTagName("Id")[i]);
                        }
                    }
                }
                else
                {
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
                Navigation.PushModalAsync(new ShowPopupDemo(li_profile_image));
            }
            catch (Exception er) {
                throw er;
            }
        }

        public string CheckXMLNode(XmlNode node)
        {
            try
            {
                // Any exception, such as from a null node, yields an empty string.
                return node.InnerXml;
            }
            catch (Exception)
            {
                return "";
            }
        }

        public void DisplayMessages(string sel_profile_id)
        {
            CallAPI api = new CallAPI();
            XmlDocument doc = api.GetChatMessages(App.ProfileId, sel_profile_id);
            if (doc != null)
            {
                int len = doc.GetElementsByTagName("message").Count;
                if (len > 0)
                {
                    string mess = "";
                    for (int i = 0; i < len; i++)
                    {
                        // Messages join in document order: line-break markers become newlines and
                        // bold markers are removed.
                        mess+=CheckXMLNode(doc.GetElementsByTagName("message")[i]).Replace("&amp;lt;br/&amp;gt;", "\n").Replace("&amp;lt;b&amp;gt;", "").Replace("&amp;lt;/b&amp;gt;", "");
                    }
                    lbl_messages.FormattedText = mess;
                }
            }
        }

        private void btnSend_OnClicked(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(txt_message.Text))
            {
                // Strips the prefix written in DisplayProfileDetails; if that label was never set,
                // this is not a valid id.
                string sel_profile_id = lbl_profile_id.Text.Replace("Profile ID : ", "");
                // With App.Name "N" and text "hi", this stores "<br/><b>N: </b>hi", which
                // DisplayMessages turns into a newline then "N: hi".
                string mess = "<br/><b>" + App.Name + ": </b>" + txt_message.Text;
                CallAPI api = new CallAPI();
                api.SaveChatMessage(App.ProfileId, sel_profile_id, mess);
                txt_message.Text = "";
                DisplayMessages(sel_profile_id);
            }
        }
    }
}
