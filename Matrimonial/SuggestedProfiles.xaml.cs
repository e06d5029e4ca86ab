/*
 * Builds a page listing suggested profile pairs from the XML document that
 * CallAPI.GetSuggestedProfileList returns, called with an empty string or with a given profile id.
 * Each constructor fills the header (site name, office address, logo) and then flattens the XML
 * into ProfileLists items whose DisplayText joins both sides' payment and agreement states, status
 * and timestamps. Setting BindingContext to the page exposes profile_list to the XAML. The item
 * handler opens a details page for the chosen item's Id.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Net;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Plugin.PushNotification;

namespace Matrimonial
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SuggestedProfiles : ContentPage
    {
        public IList<ProfileLists> profile_list { get; set; }
        
        public SuggestedProfiles()
        {
            InitializeComponent();
            LoadHeader();
            CallAPI api = new CallAPI();
            XmlDocument doc = api.GetSuggestedProfileList("");
            DisplaySuggestedProfiles(doc);
        }
               
        public SuggestedProfiles(string ProfileId)
        {
            InitializeComponent();            
            LoadHeader();
            CallAPI api = new CallAPI();
            XmlDocument doc = api.GetSuggestedProfileList(ProfileId);
            DisplaySuggestedProfiles(doc);
        }

        public void LoadHeader()
        {
            lbl_sitename.Text = App.SiteName;
            lbl_site_contact_info.Text = App.OfficeAddress;
            LoadLogo();
        }

        public void LoadLogo()
        {
            // The logo is looked up per site as api_url + "/" + SiteId + ".png".
            string sourceUrl = App.api_url + "/" + App.SiteId + ".png";
            HttpWebResponse response = null;
            var request = (HttpWebRequest)WebRequest.Create(sourceUrl);
            // A HEAD request checks that the image exists without downloading it; GetResponse is
            // synchronous, so the constructor waits for it.
            request.Method = "HEAD";
            try
            {
                response = (HttpWebResponse)request.GetResponse();
                img_logo.Source = new UriImageSource
                {
                    CachingEnabled = true,
                    Uri = new Uri(sourceUrl)
                };
            }
            catch (WebException)
            {
                // Only a WebException leads to this shared fallback logo; other exceptions
                // propagate out of the constructor.
                img_logo.Source = App.api_url + "/Logo/0.png";
                /* A WebException will be thrown if the status of the response is not `200 OK` */
            }
            finally
            {
                // Don't forget to close your response.
                if (response != null) { response.Close(); }
            }
        }

        public string FormatDate(string dt)
        {
            // Strips only the "+05:30" offset and turns every "T" into a space, so
            // "yyyy-MM-ddTHH:mm:ss+05:30" becomes "yyyy-MM-dd HH:mm:ss"; other offsets stay in the
            // text.
            return dt.Replace("+05:30", "").Replace("T", " ");
        }

        public void DisplaySuggestedProfiles(XmlDocument doc)
        {
            if (doc != null)
            {
                profile_list = new List<ProfileLists>();
                // The record count comes from the "id" tags, and every other tag list is read at
                // the same index i, so each record needs every tag in the same order; a shorter
                // list gives null at i and the InnerXml read fails.
                int totalRec = doc.GetElementsByTagName("id").Count;

                for (int i = 0; i < totalRec; i++)
                {
                    string FromAggrement = "No Aggrement";
                    // Only the exact text "1" counts as signed or paid; any other value keeps the
                    // default wording.
                    if (doc.GetElementsByTagName("AggrementFrom")[i].InnerXml == "1") FromAggrement = "Aggrement Signed";
                    string FromPaid = "Not Paid";
                    if (doc.GetElementsByTagName("PaidFrom")[i].InnerXml == "1") FromPaid = "Paid";

                    string ToAggrement = "No Aggrement";
                    if (doc.GetElementsByTagName("AggrementTo")[i].InnerXml == "1") ToAggrement = "Aggrement Signed";
                    string ToPaid = "Not Paid";
                    if (doc.GetElementsByTagName("PaidTo")[i].InnerXml == "1") ToPaid = "Paid";

                    // DisplayText is five lines: each side as name, profile id, paid and agreement
                    // state, then status, created and last-updated times.
                    profile_list.Add(new ProfileLists()
                    {
                        Id = doc.GetElementsByTagName("id")[i].InnerXml,
                        DisplayText = "  " + doc.GetElementsByTagName("NameFrom")[i].InnerXml + " (" + doc.GetElementsByTagName("ProfileIdFrom")[i].InnerXml + ") " + FromPaid + "     " + FromAggrement + Environment.NewLine +
                                      "  " + doc.GetElementsByTagName("NameTo")[i].InnerXml + " (" + doc.GetElementsByTagName("ProfileIdTo")[i].InnerXml + ") " + ToPaid + "     " + ToAggrement + Environment.NewLine +
                                      "  Status:" + doc.GetElementsByTagName("Reason")[i].InnerXml + Environment.NewLine +
                                      "  Created: " + FormatDate(doc.GetElementsByTagName("createdAt")[i].InnerXml) + Environment.NewLine +
                                      "  Last updated: " + FormatDate(doc.GetElementsByTagName("updatedAt")[i].InnerXml) + Environment.NewLine
                    });
                }
                BindingContext = this;

                // An empty result is still bound as an empty list; only the message tells the
                // user.
                if (totalRec == 0)
                {
                    lbl_message.Text = "No profiles found. Please try after sometime...";
                }
            }
            else
            {
                // With no document, profile_list and BindingContext are left as they were.
                lbl_message.Text = "No data found. Please try after some time....";
            }
        }

        public async void li_profile_ItemTapped(object sender, Xamarin.Forms.SelectedItemChangedEventArgs e)
        {
            // The cast assumes every item is a ProfileLists. The details page opens modally and is
            // not awaited.
            Navigation.PushModalAsync(new SuggestionDetails(((ProfileLists)e.SelectedItem).Id));
        }
    }
}
