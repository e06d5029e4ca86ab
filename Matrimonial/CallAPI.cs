using System;
using System.Net;
using System.Xml;

namespace Matrimonial
{
    /// <summary>
    /// Declares no fields, so any instance behaves the same and calls do not affect each other.
    /// With no access modifier the class is internal to this assembly.
    /// </summary>
    class CallAPI
    {
        /// <summary>
        /// Sends the given credentials and returns the parsed reply, or null on any failure. It
        /// reads no App session value except the base address, so it does not depend on an earlier
        /// login.
        /// </summary>
        public XmlDocument ProfileIdLogin(string profile_id, string password)
        {
            try
            {
                // A new client per call means headers from one request never leak into another,
                // which matters because every method relies on setting its own header set from
                // scratch.
                WebClient client = new WebClient();
                // The base and path are joined as plain strings with no separator check, so a base
                // ending in a slash gives a doubled slash before services. If the result is not an
                // absolute URI, the Uri constructor throws and the method returns null.
                Uri url = new Uri(App.api_url + "/services/LoginWithProfileID.ashx");
                client.Headers.Add("profile_id", profile_id);
                client.Headers.Add("password", password);
                // DownloadString issues a GET and blocks until the whole body arrives. A
                // non-success HTTP status raises WebException, which the catch turns into null.
                string data = client.DownloadString(url);

                XmlDocument doc = new XmlDocument();
                // With no resolver, LoadXml does not fetch any DTD or external entity the reply
                // refers to; parsing uses only the returned text.
                doc.XmlResolver = null;
                // A reply that is not well-formed XML throws XmlException here, so an HTML error
                // page sent with a success status still ends as null.
                doc.LoadXml(data);
                return doc;
            }
            catch (Exception)
            {
                // The method returns null, so the caller gets no detail about the failure.
                return null;
            }
        }

        /// <summary>
        /// Asks for the menu of the signed-in user, identified only by App.ProfileId and
        /// App.UserStatus, so both must be set before calling.
        /// </summary>
        public XmlDocument MenuItems()
        {
            try
            {
                WebClient client = new WebClient();
                Uri url = new Uri(App.api_url + "/services/menuitems.ashx");
                // App values are read at the moment of the call, so changing them later affects
                // only later requests, not a document already returned.
                client.Headers.Add("profile_id", App.ProfileId);
                client.Headers.Add("user_status", App.UserStatus);
                string data = client.DownloadString(url);

                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.LoadXml(data);
                return doc;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// The single religion value is the only input; no session value besides the base address
        /// is sent.
        /// </summary>
        public XmlDocument Caste(string religion)
        {
            try
            {
                WebClient client = new WebClient();
                Uri url = new Uri(App.api_url + "/services/caste.ashx");
                client.Headers.Add("religion", religion);
                string data = client.DownloadString(url);

                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.LoadXml(data);
                return doc;
            }
            catch (Exception)
            {
                return null;
            }
        }
        
        /// <summary>
        /// Depends on four App session values, including App.MenuId and App.SiteId, and sends them
        /// unchanged; if any is unset, whatever Headers.Add does with it decides the outcome, and
        /// any exception yields null.
        /// </summary>
        public XmlDocument ProfileList()
        {
            try
            {
                WebClient client = new WebClient();
                Uri url = new Uri(App.api_url + "/services/ProfileList.ashx");
                client.Headers.Add("profile_id", App.ProfileId);
                client.Headers.Add("user_status", App.UserStatus);
                client.Headers.Add("menu_id", App.MenuId);
                client.Headers.Add("site_id", App.SiteId);
                string data = client.DownloadString(url);

                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.LoadXml(data);
                return doc;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// search_field and search_text are passed through untouched, alongside App.ProfileId. An
        /// empty search text is still sent as a header, and its meaning is left to the server.
        /// </summary>
        public XmlDocument ProfileListProfileSearch(string search_field, string search_text)
        {
            try
            {
                WebClient client = new WebClient();
                Uri url = new Uri(App.api_url + "/services/ProfileListProfileSearch.ashx");
                client.Headers.Add("profile_id", App.ProfileId);
                client.Headers.Add("search_field", search_field);
                client.Headers.Add("search_text", search_text);
                string data = client.DownloadString(url);

                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.LoadXml(data);
                return doc;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// The header is named profile_id but carries the caller-chosen profile, not App.ProfileId,
        /// so the request carries no signed-in identity.
        /// </summary>
        public XmlDocument ProfileImageList(string sel_profile_id)
        {
            try
            {
                WebClient client = new WebClient();
                Uri url = new Uri(App.api_url + "/services/ProfileImageList.ashx");

                client.Headers.Add("profile_id", sel_profile_id);
                string data = client.DownloadString(url);

                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.LoadXml(data);
                return doc;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Sends two identities: the viewed profile as profile_id and the signed-in App.ProfileId
        /// as user_id, plus App.SiteId.
        /// </summary>
        public XmlDocument ProfileDetails(string sel_profile_id)
        {
            try
            {
                WebClient client = new WebClient();
                Uri url = new Uri(App.api_url + "/services/ProfileDetails.ashx");

                // Header names and argument names differ here; keep the mapping sel_profile_id to
                // profile_id when editing.
                client.Headers.Add("profile_id", sel_profile_id);
                client.Headers.Add("user_id", App.ProfileId);
                client.Headers.Add("site_id", App.SiteId);
                string data = client.DownloadString(url);

                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.LoadXml(data);
                return doc;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Sends fifteen caller values plus App.SiteId, sixteen headers in all. A value containing
        /// characters the header collection rejects, such as a line break in the address, makes Add
        /// throw, and the method returns null with no request sent.
        /// </summary>
        public XmlDocument Registration(string profile_id, string name, string gender, string DOB, 
            string mobile_number, string email, string address, string district, string state, string height, string religion, string caste,
            string maritalstatus, string password, string user_id)
        {
            try
            {
                WebClient client = new WebClient();
                Uri url = new Uri(App.api_url + "/services/ProfileRegistration.ashx");
                client.Headers.Add("profile_id", profile_id);
                client.Headers.Add("name", name);
                client.Headers.Add("gender", gender);
                client.Headers.Add("DOB", DOB);
                client.Headers.Add("mobile_number", mobile_number);
                client.Headers.Add("email", email);
                client.Headers.Add("address", address);
                client.Headers.Add("district", district);
                client.Headers.Add("state", state);
                client.Headers.Add("height", height);
                client.Headers.Add("religion", religion);
                client.Headers.Add("caste", caste);
                client.Headers.Add("maritalstatus", maritalstatus);
                client.Headers.Add("password", password);
                client.Headers.Add("user_id", user_id);
                // site_id always comes from App, not from the caller, so registration is tied to
                // the current session's site.
                client.Headers.Add("site_id", App.SiteId);
                string data = client.DownloadString(url);

                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.LoadXml(data);
                return doc;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Sends its twenty arguments as twenty headers, with sel_profile_id renamed to profile_id.
        /// Unlike Registration, it adds no site_id header.
        /// </summary>
        public XmlDocument RegistrationDetailed(string sel_profile_id, string complextion, string healthproblem, string qualification, string DesignationDetails, string MonthlyIncome,
                                    string ShareoftheCandidate, string nativedistrict, string NowResidingPlace, string NameofFather, string OccupationFather,
                                    string NameofMother, string OccupationMother, string BrotherMarried, string BrotherUnmarried, string SisterMarried,
                                    string SisterUnmarried, string AboutMe, string Requirements, string user_id)
        {
            try
            {
                WebClient client = new WebClient();
                Uri url = new Uri(App.api_url + "/services/ProfileRegistration2.ashx");
                client.Headers.Add("profile_id", sel_profile_id);
                client.Headers.Add("complextion", complextion);
                client.Headers.Add("healthproblem", healthproblem);
                client.Headers.Add("qualification", qualification);
                client.Headers.Add("DesignationDetails", DesignationDetails);
                client.Headers.Add("MonthlyIncome", MonthlyIncome);
                client.Headers.Add("ShareoftheCandidate", ShareoftheCandidate);
                client.Headers.Add("nativedistrict", nativedistrict);
                client.Headers.Add("NowResidingPlace", NowResidingPlace);
                client.Headers.Add("NameofFather", NameofFather);
                client.Headers.Add("OccupationFather", OccupationFather);
                client.Headers.Add("NameofMother", NameofMother);
                client.Headers.Add("OccupationMother", OccupationMother);
                client.Headers.Add("BrotherMarried", BrotherMarried);
                client.Headers.Add("BrotherUnmarried", BrotherUnmarried);
                client.Headers.Add("SisterMarried", SisterMarried);
                client.Headers.Add("SisterUnmarried", SisterUnmarried);
                client.Headers.Add("AboutMe", AboutMe);
                client.Headers.Add("Requirements", Requirements);
                client.Headers.Add("user_id", user_id);
                string data = client.DownloadString(url);

                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.LoadXml(data);
                return doc;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Sends the target profile as profile_id and the signed-in App.ProfileId as user_id.
        /// </summary>
        public XmlDocument ChangeProfileStatus(string sel_profile_id, int status)
        {
            try
            {
                WebClient client = new WebClient();
                Uri url = new Uri(App.api_url + "/services/ChangeProfileStatus.ashx");
                client.Headers.Add("profile_id", sel_profile_id);
                client.Headers.Add("user_id", App.ProfileId);
                // The int status goes as its decimal text, so a status of 2 is sent as the header
                // value 2.
                client.Headers.Add("status", status.ToString());
                string data = client.DownloadString(url);

                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.LoadXml(data);
                return doc;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Needs only a mobile number and no session value, so it can run before anyone is signed
        /// in.
        /// </summary>
        public XmlDocument ResendPassword(string mobile_number)
        {
            try
            {
                WebClient client = new WebClient();
                Uri url = new Uri(App.api_url + "/services/resendpassword.ashx");

                client.Headers.Add("mobile_number", mobile_number);
                string data = client.DownloadString(url);

                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.LoadXml(data);
                return doc;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// All filter bounds arrive as strings and are sent unchecked; age1 greater than age2 or a
        /// non-numeric height passes through unchanged, and the reply decides the outcome.
        /// </summary>
        public XmlDocument Search(string profile, string gender, string  marital_status, string  caste, string  age1, string  age2,
                                     string  height1, string  height2, string  district, int save_status, string user_id)
        {
            try
            {
                WebClient client = new WebClient();
                Uri url = new Uri(App.api_url + "/services/search.ashx");

                // The profile argument is sent under the header name sel_profile_id, unlike most
                // methods here, which use profile_id.
                client.Headers.Add("sel_profile_id", profile);
                client.Headers.Add("gender", gender);
                client.Headers.Add("marital_status", marital_status);
                client.Headers.Add("caste", caste);
                client.Headers.Add("age1", age1);
                client.Headers.Add("age2", age2);
                client.Headers.Add("height1", height1);
                client.Headers.Add("height2", height2);
                client.Headers.Add("district", district);
                // save_status is an int sent as its decimal text, so 1 becomes 1 and 0 becomes 0.
                client.Headers.Add("save_status", save_status.ToString());
                client.Headers.Add("user_id", user_id);
                client.Headers.Add("site_id", App.SiteId);
                string data = client.DownloadString(url);

                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.LoadXml(data);
                return doc;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Records a visit but, unlike the other recording calls below, returns the parsed reply
        /// rather than 1 or 0, so callers must check for null.
        /// </summary>
        public XmlDocument ProfileVisited(string profile_id, string visited_profile_id)
        {
            try
            {
                WebClient client = new WebClient();
                Uri url = new Uri(App.api_url + "/services/ProfileVisited.ashx");

                client.Headers.Add("profile_id", profile_id);
                client.Headers.Add("visited_profile_id", visited_profile_id);
                string data = client.DownloadString(url);

                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.LoadXml(data);
                return doc;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Returns 1 whenever the GET completes without an exception; the reply body is discarded
        /// and never inspected. A message containing a line break makes Headers.Add throw before
        /// any request is sent, so the method returns 0.
        /// </summary>
        public int SaveChatMessage(string profile_from_id, string profile_to_id, string message)
        {
            try
            {
                WebClient client = new WebClient();
                Uri url = new Uri(App.api_url + "/services/SaveChatMessage.ashx");

                client.Headers.Add("profile_from_id", profile_from_id);
                client.Headers.Add("profile_to_id", profile_to_id);
                client.Headers.Add("message", message);
                // The result of DownloadString is ignored; only whether it throws decides the
                // return value.
                client.DownloadString(url);
                return 1;
            }
            catch (Exception)
            {
                return 0;
            }
        }

        /// <summary>
        /// Takes the same from/to pair that SaveChatMessage sends, and returns the server's XML for
        /// that pair or null.
        /// </summary>
        public XmlDocument GetChatMessages(string profile_from_id, string profile_to_id)
        {
            try
            {
                WebClient client = new WebClient();
                Uri url = new Uri(App.api_url + "/services/GetChatMessages.ashx");

                client.Headers.Add("profile_from_id", profile_from_id);
                client.Headers.Add("profile_to_id", profile_to_id);
                string data = client.DownloadString(url);

                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.LoadXml(data);
                return doc;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Follows the same 1-or-0 pattern: 1 only means no exception was raised, whatever the
        /// reply says.
        /// </summary>
        public int ExpressInterest(string profile_from_id, string profile_to_id)
        {
            try
            {
                WebClient client = new WebClient();
                Uri url = new Uri(App.api_url + "/services/ExpressInterest.ashx");

                client.Headers.Add("profile_from_id", profile_from_id);
                client.Headers.Add("profile_to_id", profile_to_id);
                client.DownloadString(url);
                return 1;
            }
            catch (Exception)
            {
                return 0;
            }
        }

        /// <summary>
        /// Returns the raw XML reply, so deciding whether the profile exists is left to the caller
        /// reading the document; null means the request or the parse failed.
        /// </summary>
        public XmlDocument CheckProfileExistsorNot(string profile_id, string mobile_number)
        {
            try
            {
                WebClient client = new WebClient();
                Uri url = new Uri(App.api_url + "/services/CheckProfileExistsorNot.ashx");
                client.Headers.Add("profile_id", profile_id);
                client.Headers.Add("mobile_number", mobile_number);
                string data = client.DownloadString(url);

                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.LoadXml(data);
                return doc;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// address_viewed is a caller-supplied string passed as is; the method does not check its
        /// value.
        /// </summary>
        public int AddressViewed(string profile_from_id, string profile_to_id, string address_viewed)
        {
            try
            {
                WebClient client = new WebClient();
                Uri url = new Uri(App.api_url + "/services/AddressViewed.ashx");
                client.Headers.Add("profile_from_id", profile_from_id);
                client.Headers.Add("profile_to_id", profile_to_id);
                client.Headers.Add("address_viewed", address_viewed);
                client.DownloadString(url);
                return 1;
            }
            catch (Exception)
            {
                return 0;
            }
        }

        /// <summary>
        /// Takes the staff id as an argument, unlike GetSuggestedProfileList, which sends
        /// App.ProfileId as staff_id.
        /// </summary>
        public int StaffSuggestedProfile(string staff_id, string profile_from_id, string profile_to_id)
        {
            try
            {
                WebClient client = new WebClient();
                Uri url = new Uri(App.api_url + "/services/StaffSuggestedProfile.ashx");
                client.Headers.Add("staff_id", staff_id);
                client.Headers.Add("profile_from_id", profile_from_id);
                client.Headers.Add("profile_to_id", profile_to_id);
                client.DownloadString(url);
                return 1;
            }
            catch (Exception)
            {
                return 0;
            }
        }

        /// <summary>
        /// amount is a string and is not checked as a number, so a value such as 500 and one such
        /// as abc are both sent unchanged.
        /// </summary>
        public int Payment(string staff_id, string profile_id, string amount)
        {
            try
            {
                WebClient client = new WebClient();
                Uri url = new Uri(App.api_url + "/services/Payment.ashx");
                client.Headers.Add("staff_id", staff_id);
                client.Headers.Add("profile_id", profile_id);
                client.Headers.Add("amount", amount);
                client.DownloadString(url);
                return 1;
            }
            catch (Exception)
            {
                return 0;
            }
        }

        /// <summary>
        /// The parameters are renamed on the wire: profile_id goes as profile_from_id and
        /// to_profile_id as profile_to_id.
        /// </summary>
        public int FeedBack(string profile_id, string to_profile_id, string mob_number, string feedback)
        {
            try
            {
                WebClient client = new WebClient();
                Uri url = new Uri(App.api_url + "/services/FeedBack.ashx");
                client.Headers.Add("profile_from_id", profile_id);
                client.Headers.Add("profile_to_id", to_profile_id);
                client.Headers.Add("mob_number", mob_number);
                client.Headers.Add("feedback", feedback);
                client.DownloadString(url);
                return 1;
            }
            catch (Exception)
            {
                return 0;
            }
        }

        /// <summary>
        /// Returns 1 after any response without an exception; the reply content has no effect on
        /// the result.
        /// </summary>
        public int Subscribe(string profile_id, string mobile_number)
        {
            try
            {
                WebClient client = new WebClient();
                Uri url = new Uri(App.api_url + "/services/Subscribe.ashx");
                client.Headers.Add("profile_id", profile_id);
                client.Headers.Add("mobile_number", mobile_number);
                client.DownloadString(url);
                return 1;
            }
            catch (Exception)
            {
                return 0;
            }
        }

        /// <summary>
        /// delete_status goes as its decimal text, so 1 becomes 1. The same endpoint is called
        /// whatever the value, and how it is used is not decided here.
        /// </summary>
        public XmlDocument GetSavedSearch(string id, int delete_status)
        {
            try
            {
                WebClient client = new WebClient();
                Uri url = new Uri(App.api_url + "/services/GetSavedSearch.ashx");
                client.Headers.Add("id", id);
                client.Headers.Add("delete_status", delete_status.ToString());
                string data = client.DownloadString(url);

                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.LoadXml(data);
                return doc;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Returns 1 once the server takes the code, 0 when it fails.
        /// </summary>
        public int ReferenceCode(string profile_id, string code)
        {
            try
            {
                WebClient client = new WebClient();
                Uri url = new Uri(App.api_url + "/services/ReferenceCode.ashx");
                client.Headers.Add("profile_id", profile_id);
                client.Headers.Add("code", code);
                // The reply body is discarded, so any non-error response counts as accepted.
                client.DownloadString(url);
                return 1;
            }
            catch (Exception)
            {
                return 0;
            }
        }
        
        /// <summary>
        /// Fetches by the given profile only and sends no App session value.
        /// </summary>
        public XmlDocument PaymentDetails(string sel_profile_id)
        {
            try
            {
                WebClient client = new WebClient();
                Uri url = new Uri(App.api_url + "/services/PaymentDetails.ashx");
                client.Headers.Add("profile_id", sel_profile_id);
                string data = client.DownloadString(url);

                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.LoadXml(data);
                return doc;
            }
            catch (Exception)
            {
                return null;
            }
        }
        
        /// <summary>
        /// Takes the site id as an argument and does not read App.SiteId, so callers choose which
        /// site to fetch.
        /// </summary>
        public XmlDocument GetSiteDetails(string site_id)
        {
            try
            {
                WebClient client = new WebClient();
                Uri url = new Uri(App.api_url + "/services/SiteDetails.ashx");
                client.Headers.Add("site_id", site_id);
                string data = client.DownloadString(url);

                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.LoadXml(data);
                return doc;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Sends only the given profile id; a missing or unknown id is left to the server, and any
        /// failure to reach or parse the reply yields null.
        /// </summary>
        public XmlDocument GetNextCallDetails(string profile_id)
        {
            try
            {
                WebClient client = new WebClient();
                Uri url = new Uri(App.api_url + "/services/GetNextCallDetails.ashx");
                client.Headers.Add("profile_id", profile_id);
                string data = client.DownloadString(url);

                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.LoadXml(data);
                return doc;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// The signed-in App.ProfileId is sent as staff_id, so this call depends on App.ProfileId
        /// being set and assumes it holds a staff identity.
        /// </summary>
        public XmlDocument GetSuggestedProfileList(string profile_id)
        {
            try
            {
                WebClient client = new WebClient();
                Uri url = new Uri(App.api_url + "/services/SuggestedProfileList.ashx");
                client.Headers.Add("staff_id", App.ProfileId);

                client.Headers.Add("profile_id", profile_id);
                string data = client.DownloadString(url);

                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.LoadXml(data);
                return doc;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// The method name differs from its endpoint: it calls SuggestedProfileDetails.ashx, while
        /// SuggestionStatusUpdation below calls SuggestionDetails.ashx.
        /// </summary>
        public XmlDocument SuggestionDetails(string id)
        {
            try
            {
                WebClient client = new WebClient();
                Uri url = new Uri(App.api_url + "/services/SuggestedProfileDetails.ashx");
                client.Headers.Add("id", id);
                string data = client.DownloadString(url);

                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.LoadXml(data);
                return doc;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Returns 1 once the server takes the status update, 0 when it fails.
        /// </summary>
        public int SuggestionStatusUpdation(string suggestion_id, string status_value, string status_text, string comments, int call_after_hr)
        {
            try
            {
                WebClient client = new WebClient();
                // Posts the update to SuggestionDetails.ashx, the endpoint whose name matches the
                // SuggestionDetails method above, though that method calls a different path.
                Uri url = new Uri(App.api_url + "/services/SuggestionDetails.ashx");
                client.Headers.Add("suggestion_id", suggestion_id);
                client.Headers.Add("status_value", status_value);
                client.Headers.Add("status_text", status_text);
                client.Headers.Add("comments", comments);
                // call_after_hr is an int sent as decimal text, so 24 goes as 24; zero or negative
                // values are not filtered here.
                client.Headers.Add("call_after_hr", call_after_hr.ToString());
                client.DownloadString(url);
                return 1;
            }
            catch (Exception)
            {
                return 0;
            }
        }

        /// <summary>
        /// Sends the token with the given profile id; an empty token is still sent as a header, and
        /// the return value only reflects whether the request completed.
        /// </summary>
        public int UpdateToken(string profile_id, string token)
        {
            try
            {
                WebClient client = new WebClient();
                Uri url = new Uri(App.api_url + "/services/UpdateToken.ashx");

                client.Headers.Add("profile_id", profile_id);
                client.Headers.Add("token", token);
                client.DownloadString(url);
                return 1;
            }
            catch (Exception)
            {
                return 0;
            }
        }

        /// <summary>
        /// Returns whatever XML the endpoint sends for the profile, or null; this method does not
        /// read or check its structure.
        /// </summary>
        public XmlDocument GetHoroscope(string profile_id)
        {
            try
            {
                WebClient client = new WebClient();
                Uri url = new Uri(App.api_url + "/services/GetHoroscope.ashx");
                client.Headers.Add("profile_id", profile_id);
                string data = client.DownloadString(url);

                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.LoadXml(data);
                return doc;
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}
