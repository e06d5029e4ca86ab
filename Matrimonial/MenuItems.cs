/*
 * Property-only data carriers for menu entries, profile list rows, profile image entries and
 * search criteria. None has behaviour or validation, and ids, ages, heights and flags are all held
 * as text.
 */
namespace Matrimonial
{
    public class MenuItems
    {
        public string Id { get; set; }
        public string Name { get; set; }
        public string ImageUrl { get; set; }
        public string New { get; set; }
        public string PageName { get; set; }
    }

    public class ProfileLists
    {
        public string Id { get; set; }
        public string ImageUrl { get; set; }
        public string ImageId { get; set; }
        public string DisplayText { get; set; }
        public string Favorite { get; set; }
        public string ExpressInterest { get; set; }
    }

    public class ProfileImageLists
    {
        public string ImageId { get; set; }
        /// <summary>
        /// ImageNumber is the only integer property here; ImageId stays text, like the other ids.
        /// </summary>
        public int ImageNumber { get; set; }
    }

    #region Search Via ID
    public class SearchParameters
    {
        public string profile_id { get; set; }
        public string marital_status { get; set; }
        public string caste { get; set; }
        public string gender { get; set; }
        /// <summary>
        /// Age and height are each given as a pair of text values, 1 and 2; nothing here checks or
        /// orders them.
        /// </summary>
        public string age1 { get; set; }
        public string age2 { get; set; }
        public string height1 { get; set; }
        public string height2 { get; set; }
        public string district { get; set; }
    }
    #endregion
}
