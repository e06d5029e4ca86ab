/*
 * Builds the home screen: it shows the site name, contact text and a per-site logo, then fills a
 * menu list from the XML returned by CallAPI.MenuItems, both on construction and each time the
 * page appears. Tapping an entry stores its id in App.MenuId and opens the page mapped to that id,
 * with unmatched ids falling back to ProfileList. Some ids run actions instead: logout clears the
 * temp folder, App.token and stored properties, and profile deletion asks for confirmation and
 * sends a status change before quitting. State is shared through static App fields such as
 * ProfileId, token and gpay_status rather than passed between methods.
 */
using Plugin.Share;
using Plugin.Share.Abstractions;
using System;
using System.Collections.Generic;
using System.Xml;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Matrimonial
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Home : ContentPage
    {
        public IList<MenuItems> Menu_items { get; set; }
        public Home()
        {
            // Every step runs inside a catch-all, so a failure in any of them still leaves the
            // page constructed, but the steps after it are skipped.
            try
            {
                InitializeComponent();
                BindingContext = this;
                lbl_sitename.Text = App.SiteName;
                lbl_site_contact_info.Text = App.OfficeAddress;
                LoadLogo();
                // A completed payment is flagged through App.gpay_status. Clearing the flag first
                // means CallAPI.Payment is called once, even though the fresh Home pushed next
                // runs this constructor again.
                if (App.gpay_status== "SUCCESS")
                {
                    App.gpay_status = "";
                    CallAPI api = new CallAPI();
                    api.Payment(App.ProfileId, App.ProfileId, "1000");
                    Navigation.PushModalAsync(new Home());
               }
                DisplayMenu();
                // The push token is fetched only while App.token is empty, which is its state
                // after logout. A non-empty token is then passed to CallAPI.UpdateToken with the
                // profile id.
                if (App.token == "")
                {
                    App.token = Plugin.PushNotification.CrossPushNotification.Current.Token;
                    if(App.token !="")
                    {
                        CallAPI api = new CallAPI();
                        api.UpdateToken(App.ProfileId,App.token);
                    }
                }
            }
            catch (Exception)
            {
            }
            
        }

        /// <summary>
        /// Returning true marks the hardware back button as handled, so it never pops this page.
        /// </summary>
        protected override bool OnBackButtonPressed()
        {            
            return true;
        }

        public void LoadLogo()
        {
            // The logo is chosen per site: for example, site id 7 gives api_url + "/Logo/7.png".
            // The fallback uses the file named 0.png.
            string logoUrl = App.api_url + "/Logo/" + App.SiteId + ".png";
            try
            {
                img_logo.Source = logoUrl;
            }
            catch (System.Net.WebException)
            {
                img_logo.Source = App.api_url + "/Logo/0.png";
            }
        }

        public void DisplayMenu()
        {
            try
            {
                // With no profile id the login page is pushed, but the method does not return, so
                // the menu is still requested and built underneath it.
                if (App.ProfileId == null)
                {
                    Navigation.PushModalAsync(new ProfileLogin());
                }

                CallAPI api = new CallAPI();
                XmlDocument optionsXmlDoc = api.MenuItems();
                if(optionsXmlDoc!=null)
                {
                    List<MenuItems> menulist = new List<MenuItems>();
                    // The response is read as parallel tag lists: the i-th id, menu_name,
                    // display_count and page_name elements form one entry. The loop count comes
                    // from the id tags alone.
                    int count = optionsXmlDoc.GetElementsByTagName("id").Count;
                    for (int i = 0; i < count; i++)
                    {
                        // Ids starting with M get an icon named by the id minus its first
                        // character, so M12 gives /menuicon/12.png. Other ids get an icon named by
                        // loop position, so the entry at i = 3 gives /menuicon/s3.png.
                        if (optionsXmlDoc.GetElementsByTagName("id")[i].InnerXml.StartsWith("M"))
                        {
                            menulist.Add(new MenuItems()
                            {
                                Name = CheckXMLNode(optionsXmlDoc.GetElementsByTagName("menu_name")[i]),
                                Id = CheckXMLNode(optionsXmlDoc.GetElementsByTagName("id")[i]),
                                ImageUrl = App.api_url + "/menuicon/" + CheckXMLNode(optionsXmlDoc.GetElementsByTagName("id")[i]).Remove(0,1) + ".png",
                                New = CheckXMLNode(optionsXmlDoc.GetElementsByTagName("display_count")[i]),
                                PageName = CheckXMLNode(optionsXmlDoc.GetElementsByTagName("page_name")[i])
                            });
                        }
                        else
                        {
                            menulist.Add(new MenuItems()
                            {
                                Name = CheckXMLNode(optionsXmlDoc.GetElementsByTagName("menu_name")[i]),
                                Id = CheckXMLNode(optionsXmlDoc.GetElementsByTagName("id")[i]),
                                ImageUrl = App.api_url + "/menuicon/s" + i.ToString() + ".png",
                                New = CheckXMLNode(optionsXmlDoc.GetElementsByTagName("display_count")[i]),
                                PageName = CheckXMLNode(optionsXmlDoc.GetElementsByTagName("page_name")[i])
                            }); 
                        }
                    }
                    // A new list replaces the old one on every successful call, so each reload
                    // shows the server's current entries and counts.
                    li_menu.BindingContext = menulist;
                    li_menu.ItemsSource = menulist;
                }
                else
                {
                    // A null document is shown as a connectivity message, and any previously bound
                    // list stays in place.
                    lbl_message.Text = "Please check your internet connectivity or try after some time";
                }
                
            }
            catch(Exception)
            {
            }
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            // This runs on every appearance, so the menu is rebuilt after returning from a pushed
            // page. On first show it repeats the call already made in the constructor.
            DisplayMenu();
        }

        public string CheckXMLNode(XmlNode node)
        {
            try
            {
                // If a tag has fewer elements than the id tag, XmlNodeList returns null for that
                // index. The resulting exception is caught here and yields an empty string, so
                // only that field is blanked.
                return node.InnerXml;
            }
            catch (Exception)
            {
                return "";
            }
        }

        public async void li_menu_ItemTapped(object sender, SelectedItemChangedEventArgs e)
        {
            string menu_id = ((MenuItems)e.SelectedItem).Id;
            App.MenuId = menu_id;

            // App.Search is cleared before every branch. Each branch then pushes a newly created
            // modal page rather than reusing an existing one.
            App.Search = null;
            if (menu_id== "M1")
                await Navigation.PushModalAsync(new Search(App.ProfileId));
            else if(menu_id == "M9")
                await Navigation.PushModalAsync(new Registration());
            else if (menu_id == "M4")
            {
                await Navigation.PushModalAsync(new Registration(App.ProfileId));
            }
            else if (menu_id == "M10" || menu_id == "M25")
            {
                await Navigation.PushModalAsync(new ProfileSearch());
            }
            else if (menu_id == "M13")
            {
                await Navigation.PushModalAsync(new AddMobileNumber());
            }
            else if (menu_id == "M2" || menu_id == "M18")
            {
                await Navigation.PushModalAsync(new Refer());
            }
            else if (menu_id == "M16")
            {
                await Navigation.PushModalAsync(new Payments());
            }
            else if (menu_id == "M14" || menu_id == "M15")
            {
                await Navigation.PushModalAsync(new WebPages(App.ProfileId));
            }
            else if (menu_id == "M20")
            {
                await Navigation.PushModalAsync(new Call());
            }
            else if (menu_id == "M23")
            {
                await Navigation.PushModalAsync(new SuggestedProfiles());
            }
            else if (menu_id == "M24")
            {
                await Navigation.PushModalAsync(new SuggestedProfiles("0"));
            }
            else if (menu_id == "M26" || menu_id == "M27")
            {
                try
                {
                    // Logout empties the temp path by deleting it recursively and then creating it
                    // again.
                    var cachePath = System.IO.Path.GetTempPath();
                    if (System.IO.Directory.Exists(cachePath))
                        System.IO.Directory.Delete(cachePath, true);

                    if (!System.IO.Directory.Exists(cachePath))
                        System.IO.Directory.CreateDirectory(cachePath);
                    // Clearing App.token makes the next Home constructor fetch and upload the push
                    // token again. The three Properties steps leave no ProfileId key stored.
                    App.token = "";
                    Application.Current.Properties.Clear();
                    Application.Current.Properties["ProfileId"] = null;
                    Application.Current.Properties.Remove("ProfileId");
                    await Navigation.PushModalAsync(new MainPage());
                }
                catch (Exception)
                {
                    // If the temp folder cannot be removed, the stored properties are still
                    // cleared and MainPage is still shown, but App.token keeps its value.
                    Application.Current.Properties.Clear();
                    Application.Current.Properties["ProfileId"] = null;
                    Application.Current.Properties.Remove("ProfileId");
                    await Navigation.PushModalAsync(new MainPage());
                }
            }
            else if (App.MenuId == "M19")//Delete Profile
            {
                // Deletion proceeds only on Yes. Status 4 is the value that ChangeProfileStatus
                // pairs with the word deleted.
                bool answer = await DisplayAlert("Alert!", "Do you really want delete this profile?", "Yes", "No");
                if (answer)
                {
                    ChangeProfileStatus(App.ProfileId, 4);
                    App.ProfileId = null;
                    Application.Current.Properties["ProfileId"] = null;
                    Application.Current.Quit();
                    await Navigation.PushModalAsync(new MainPage());
                }
            }
            else
            {
                await Navigation.PushModalAsync(new ProfileList());
            }
        }

        /// <summary>
        /// Sends the status change and shows the reply only when it holds exactly one status
        /// element. In that text, *** becomes approved for status 0 and deleted for status 4, and
        /// is left unchanged for any other status.
        /// </summary>
        public void ChangeProfileStatus(string sel_profile_id, int status)
        {
            CallAPI api = new CallAPI();
            XmlDocument optionsXmlDoc = api.ChangeProfileStatus(sel_profile_id, status);
            if (optionsXmlDoc != null)
            {
                int count = optionsXmlDoc.GetElementsByTagName("status").Count;
                if (count == 1)
                {
                    lbl_message.Text = CheckXMLNode(optionsXmlDoc.GetElementsByTagName("status")[0]);
                    if(status==0)
                    {
                        lbl_message.Text = lbl_message.Text.Replace("***", "approved");
                    }
                    else if (status == 4)
                    {
                        lbl_message.Text = lbl_message.Text.Replace("***", "deleted");
                    }
                }
            }
        }

        public void Support()
        {
            // Builds a share message with the site name as both text and title and a URL ending in
            // App.OfficePhone, then hands it to the platform share sheet through CrossShare.
            ShareMessage share_message = new ShareMessage
            {
                Text = App.SiteName,
                Title = App.SiteName,
                Url = "https://wa.me/" + App.OfficePhone
            };
            CrossShare.Current.Share(share_message);
        }
    }
}
