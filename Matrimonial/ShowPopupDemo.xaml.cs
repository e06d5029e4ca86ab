/*
 * Shows a person's profile images one at a time, with a "current/total" counter and left and right
 * arrows that cycle through them. The two constructors that take arguments build a list of image
 * ids and show the first image. One reads the ids from the XML returned by
 * CallAPI.ProfileImageList; the other takes them from a list of ints. The tap handlers then move
 * image_position through that list, wrapping at both ends. Every image URL is App.profile_pic_url
 * + "/" + id + ".png".
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Xml;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Matrimonial
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ShowPopupDemo : ContentPage
    {
        public ObservableCollection<string> Items { get; set; }
        public IList<ProfileImageLists> profile_image_list { get; set; }

        /// <summary>
        /// Index of the image on screen. The tap handlers keep it within 0 to image_count-1.
        /// </summary>
        public int image_position = 0;
        /// <summary>
        /// Stays 0 when no list is built, for example when the API call returns null. The tap
        /// handlers check it before touching profile_image_list, which is null in that case.
        /// </summary>
        public int image_count = 0;
        public ShowPopupDemo()
        {
        }

        public ShowPopupDemo(string sel_profile_id)
        {
            InitializeComponent();

            CallAPI api = new CallAPI();
            XmlDocument doc = api.ProfileImageList(sel_profile_id);

            // On a null response nothing is set up, not even BindingContext.
            if (doc != null)
            {
                profile_image_list = new List<ProfileImageLists>();
                // Each "Id" element becomes one image, using its InnerXml as the id. ImageNumber
                // is 1-based, so three Id elements get numbers 1, 2 and 3.
                image_count = doc.GetElementsByTagName("Id").Count;
                for (int i = 0; i < image_count; i++)
                {
                    profile_image_list.Add(new ProfileImageLists
                    {
                        ImageId = doc.GetElementsByTagName("Id")[i].InnerXml,
                        ImageNumber = i+1
                    });

                }

                if (image_count > 0)
                {
                    lbl_cnt.Text = "1/"+image_count.ToString();
                    img_profile_pic.Source = App.profile_pic_url + "/" + profile_image_list[image_position].ImageId + ".png";
                }
                else
                {
                    // With no ids, "0.png" is shown and lbl_cnt keeps its XAML text.
                    img_profile_pic.Source = App.profile_pic_url + "/0.png";
                }

                // The arrows are only shown when there is more than one image to move between.
                if (image_count > 1)
                {
                    img_left.IsVisible = true;
                    img_right.IsVisible = true;
                    img_left.Source = App.api_url + "/images/left.png";
                    img_right.Source = App.api_url + "/images/right.png";
                }
                BindingContext = this;
            }
        }

        public ShowPopupDemo(List<int> ImageIdList)
        {
            InitializeComponent();

            // A null ImageIdList throws here.
            image_count = ImageIdList.Count;

            if (image_count > 0)
            {
                profile_image_list = new List<ProfileImageLists>();

                for (int i = 0; i < image_count; i++)
                {
                    profile_image_list.Add(new ProfileImageLists
                    {
                        ImageId = ImageIdList[i].ToString(),
                        ImageNumber = i + 1
                    });

                }
            }

            if (image_count > 0)
            {
                lbl_cnt.Text = "1/"+ image_count.ToString();
                img_profile_pic.Source = App.profile_pic_url + "/" + profile_image_list[image_position].ImageId + ".png";
            }
            else
            {
                img_profile_pic.Source = App.profile_pic_url + "/0.png";
            }

            if (image_count > 1)
            {
                img_left.IsVisible = true;
                img_right.IsVisible = true;
                img_left.Source = App.api_url + "/images/left.png";
                img_right.Source = App.api_url + "/images/right.png";
            }
            BindingContext = this;
        }

        public void OnTapBack(object sender, EventArgs args)
        {
            if (image_count > 0)
            {
                image_position--;
                // Wraps to the last image. With 3 images, going back from 0 gives -1, then 2, and
                // the label shows "3/3".
                if (image_position == -1)
                    image_position = image_count-1;

                img_profile_pic.Source = App.profile_pic_url + "/" + profile_image_list[image_position].ImageId + ".png";

                lbl_cnt.Text = (image_position+1).ToString()+"/"+image_count.ToString();
            }
        }

        public void OnTapFront(object sender, EventArgs args)
        {
            if (image_count > 0)
            {
                image_position++;
                // Wraps to the first image. With 3 images, going forward from 2 gives 3, then 0,
                // and the label shows "1/3".
                if (image_position >= image_count)
                    image_position =0;

                img_profile_pic.Source = App.profile_pic_url + "/" + profile_image_list[image_position].ImageId + ".png";

                lbl_cnt.Text = (image_position + 1).ToString() + "/" + image_count.ToString();
            }
        }
    }
}
