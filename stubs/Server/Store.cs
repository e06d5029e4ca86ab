// Stand-in for the service's server: its data, held in memory and seeded from a data file, and
// what each /services/<Name>.ashx endpoint does with the request headers that CallAPI.cs sends.
using System.Globalization;
using System.Net;
using System.Text.Json;
using System.Xml.Linq;
using Row = System.Collections.Generic.Dictionary<string, string>;

namespace Server;

public class Seed
{
    public Row apk { get; set; }
    public List<Row> sites { get; set; }
    public Dictionary<string, List<string>> castes { get; set; }
    public Dictionary<string, List<Row>> menus { get; set; }
    public List<Row> profiles { get; set; }
    public List<Row> photos { get; set; }
}

public class Store
{
    static readonly string[] DetailTags = { "uuid", "Name", "Age", "Gender", "MaritalStatus", "Religion", "Caste", "DOB", "Height",
        "Complexion", "HealthProblem", "Phone", "EMail", "Address", "District", "State", "Country", "Education", "Designation",
        "MonthlyIncome", "NameofFather", "OccupationofFather", "NameofMother", "OccupationofMother", "BrothersMarried",
        "BrothersUnMarried", "SistersMarried", "SistersUnMarried", "NativePlace", "NowResidingPlace", "CandidateShare", "AboutMe",
        "RequirementforLifePartner", "LastLoggedIn", "UserStatus", "PaidStatus", "UserOwner", "SiteId", "Code" };
    // Request header -> profile field, for the second registration step.
    static readonly (string Header, string Field)[] DetailHeaders = { ("complextion", "Complexion"), ("healthproblem", "HealthProblem"),
        ("qualification", "Education"), ("DesignationDetails", "Designation"), ("MonthlyIncome", "MonthlyIncome"),
        ("ShareoftheCandidate", "CandidateShare"), ("nativedistrict", "NativePlace"), ("NowResidingPlace", "NowResidingPlace"),
        ("NameofFather", "NameofFather"), ("OccupationFather", "OccupationofFather"), ("NameofMother", "NameofMother"),
        ("OccupationMother", "OccupationofMother"), ("BrotherMarried", "BrothersMarried"), ("BrotherUnmarried", "BrothersUnMarried"),
        ("SisterMarried", "SistersMarried"), ("SisterUnmarried", "SistersUnMarried"), ("AboutMe", "AboutMe"),
        ("Requirements", "RequirementforLifePartner") };

    readonly Seed seed;
    readonly List<Row> profiles, photos;
    public readonly Dictionary<string, byte[]> PhotoFiles = new();
    readonly HashSet<(string From, string To)> interests = new(), visits = new(), addressViews = new();
    readonly List<(string From, string To, string Text)> chats = new();
    readonly List<Row> savedSearches = new(), payments = new(), calls = new(), history = new();
    public readonly List<Row> Suggestions = new();
    readonly List<string> subscribed = new();
    readonly Dictionary<string, DateTimeOffset> lastCalled = new();
    readonly Dictionary<string, Row> horoscopes = new();
    int nextId = 1;

    public Store(string dataFile)
    {
        seed = JsonSerializer.Deserialize<Seed>(File.ReadAllText(dataFile));
        profiles = seed.profiles;
        photos = seed.photos;
    }

    static DateTimeOffset Now => DateTimeOffset.UtcNow.ToOffset(TimeSpan.FromHours(5.5));
    static string Iso(DateTimeOffset t) => t.ToString("yyyy-MM-dd'T'HH:mm:sszzz", CultureInfo.InvariantCulture);
    static string Get(Row row, string key) => row.TryGetValue(key, out string v) ? v ?? "" : "";
    string NewId() => (nextId++).ToString();

    public Row Profile(string id) => profiles.FirstOrDefault(p => p["Id"] == id);
    static bool IsStaff(Row p) => p != null && (Get(p, "UserStatus") is "1" or "2" or "3");
    static bool Deleted(Row p) => Get(p, "UserStatus") == "4";
    IEnumerable<Row> Members => profiles.Where(p => !IsStaff(p) && !Deleted(p));

    static int Age(Row p)
    {
        if (!DateTime.TryParse(Get(p, "DOB"), CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime dob))
            return 0;
        DateTime today = Now.Date;
        return today.Year - dob.Year - (dob.Date > today.AddYears(dob.Year - today.Year) ? 1 : 0);
    }

    static int Number(string s) => int.TryParse(s, out int n) ? n : 0;

    static XElement Reply(IEnumerable<XElement> records) => new("NewDataSet", records);
    static XElement Reply(params XElement[] records) => new("NewDataSet", records);
    static XElement Record(params (string Tag, string Value)[] fields) => new("Table", fields.Select(f => new XElement(f.Tag, f.Value ?? "")));
    static XElement One(string tag, string text) => Reply(new XElement(tag, text));

    /// <summary>Answers /services/&lt;name&gt;.ashx; header(name) reads a request header as sent.</summary>
    public XElement Handle(string name, Func<string, string> header)
    {
        switch (name.ToLowerInvariant())
        {
            case "loginwithprofileid": return Login(header("profile_id"), header("password"));
            case "sitedetails":
                return Reply(seed.sites.Where(s => s["id"] == header("site_id"))
                    .Select(s => Record(s.Select(kv => (kv.Key, kv.Value)).ToArray())));
            case "menuitems": return Menu(header("profile_id"), header("user_status"));
            case "caste":
                return Reply((seed.castes.GetValueOrDefault(header("religion") ?? "") ?? new List<string>())
                    .Select((c, i) => Record(("id", (i + 1).ToString()), ("caste", c))));
            case "profilelist": return ProfileRows(List(header("menu_id"), Profile(header("profile_id"))));
            case "profilelistprofilesearch": return ProfileRows(ProfileSearch(header("search_field"), header("search_text") ?? ""));
            case "search": return Search(header);
            case "getsavedsearch": return SavedSearch(header("id"), header("delete_status"));
            case "profiledetails": return Details(Profile(header("profile_id")), header("user_id"));
            case "profileimagelist":
                return Reply(photos.Where(p => p["ProfileId"] == header("profile_id")).Select(p => Record(("Id", p["Id"]), ("ProfileImg", p["ProfileImg"]))));
            case "profileregistration": return Register(header);
            case "profileregistration2":
                var detailed = Profile(header("profile_id"));
                if (detailed != null)
                    foreach (var (h, field) in DetailHeaders)
                        detailed[field] = header(h) ?? "";
                return Reply();
            case "checkprofileexistsornot":
                return Reply(profiles.Where(p => !Deleted(p) && p["Id"] != header("profile_id") && Get(p, "Phone") == header("mobile_number"))
                    .Select(p => Record(("Id", p["Id"]), ("Name", p["Name"]))));
            case "changeprofilestatus": return ChangeStatus(Profile(header("profile_id")), header("status"));
            case "resendpassword": return ResendPassword(header("mobile_number") ?? "");
            case "profilevisited":
                visits.Add((header("profile_id"), header("visited_profile_id")));
                return Reply();
            case "expressinterest":
                interests.Add((header("profile_from_id"), header("profile_to_id")));
                return Reply();
            case "addressviewed": return AddressViewed(Profile(header("profile_from_id")), header("profile_to_id"));
            case "savechatmessage":
                // Stored HTML-encoded, as a web server stores form text.
                chats.Add((header("profile_from_id"), header("profile_to_id"), WebUtility.HtmlEncode(header("message") ?? "")));
                return Reply();
            case "getchatmessages":
                var pair = new[] { header("profile_from_id"), header("profile_to_id") };
                return Reply(chats.Where(c => pair.Contains(c.From) && pair.Contains(c.To) && c.From != c.To)
                    .Select(c => Record(("message", c.Text))));
            case "paymentdetails":
                return Reply(payments.Where(p => p["profileId"] == header("profile_id")).Select(p =>
                    Record(("Name", Get(Profile(p["userId"]) ?? new Row(), "Name")), ("userId", p["userId"]), ("Amount", p["Amount"]), ("PaymentDate", p["PaymentDate"]))));
            case "payment": return Pay(header("staff_id"), Profile(header("profile_id")), header("amount"));
            case "getnextcalldetails": return NextCall();
            case "feedback":
                calls.Add(new Row { ["mob"] = header("mob_number") ?? "", ["staff"] = header("profile_from_id"), ["time"] = Iso(Now), ["status"] = header("feedback") });
                lastCalled[header("mob_number") ?? ""] = Now;
                return Reply();
            case "subscribe":
                if (!subscribed.Contains(header("mobile_number")))
                    subscribed.Add(header("mobile_number"));
                return Reply();
            case "referencecode":
                if (Profile(header("profile_id")) is Row referred)
                    referred["Code"] = header("code") ?? "";
                return Reply();
            case "updatetoken":
                if (Profile(header("profile_id")) is Row device)
                    device["Token"] = header("token") ?? "";
                return Reply();
            case "gethoroscope":
                return Reply(horoscopes.TryGetValue(header("profile_id") ?? "", out Row saved) ? new[] { Record(saved.Select(kv => (kv.Key, kv.Value)).ToArray()) } : new XElement[0]);
            case "staffsuggestedprofile": return Suggest(header("staff_id"), header("profile_from_id"), header("profile_to_id"));
            case "suggestedprofilelist": return SuggestionList(header("staff_id"), header("profile_id"));
            case "suggestedprofiledetails":
                return Reply(history.Where(r => r["suggestion"] == header("id")).Reverse().Select(r => Record(("id", r["id"]),
                    ("profileIdFrom", r["from"]), ("ProfileIdTo", r["to"]), ("status", r["status"]), ("created_at", r["created_at"]),
                    ("status_text", r["status_text"]), ("comments", r["comments"]))));
            case "suggestiondetails": return UpdateSuggestion(header);
            default: return null;
        }
    }

    XElement Login(string id, string password)
    {
        var p = Profile(id);
        if (p == null || Deleted(p) || p["Password"] != password)
            return One("failure", "Invalid Profile ID or Password");
        p["LastLoggedIn"] = Now.ToString("yyyy-MM-dd HH:mm", CultureInfo.InvariantCulture);
        return Reply(Record(("Id", p["Id"]), ("Name", p["Name"]), ("Caste", Get(p, "Caste")), ("Religion", Get(p, "Religion")),
            ("Gender", Get(p, "Gender")), ("UserStatus", Get(p, "UserStatus")), ("PaidStatus", Get(p, "PaidStatus") is "" ? "0" : p["PaidStatus"]),
            ("SiteId", Get(p, "SiteId")), ("apk_version", seed.apk["version"]), ("apk_url", seed.apk["url"]),
            ("ApkUpdateMandatory", seed.apk["mandatory"])));
    }

    XElement Menu(string profileId, string userStatus)
    {
        var me = Profile(profileId);
        string kind = userStatus is "1" or "2" or "3" ? "staff" : userStatus;
        var entries = (seed.menus.GetValueOrDefault(kind ?? "") ?? new List<Row>()).Select(m => Record(("id", m["id"]),
            ("menu_name", m["menu_name"]), ("display_count", m["page_name"] == "ProfileList" ? List(m["id"], me).Count().ToString() : ""),
            ("page_name", m["page_name"])));
        var saved = savedSearches.Where(s => s["user_id"] == profileId).Select(s => Record(("id", "S" + s["id"]),
            ("menu_name", s["Name"]), ("display_count", List("S" + s["id"], me).Count().ToString()), ("page_name", "ProfileList")));
        return Reply(entries.Concat(saved));
    }

    /// <summary>What a menu entry lists for the signed-in profile.</summary>
    IEnumerable<Row> List(string menuId, Row me)
    {
        if (me == null || menuId == null)
            return new Row[0];
        string id = me["Id"];
        IEnumerable<string> ids;
        switch (menuId)
        {
            case "M3": return Members.Where(p => Get(p, "UserStatus") == "0" && Get(p, "Gender") != Get(me, "Gender"));
            case "M5": ids = interests.Where(i => i.To == id).Select(i => i.From); break;
            case "M6": ids = interests.Where(i => i.From == id).Select(i => i.To); break;
            case "M7": ids = visits.Where(v => v.To == id && v.From != id).Select(v => v.From); break;
            case "M8": ids = chats.Where(c => c.From == id || c.To == id).Select(c => c.From == id ? c.To : c.From); break;
            case "M11": ids = addressViews.Where(v => v.From == id).Select(v => v.To); break;
            case "M12": return IsStaff(me) ? Members.Where(p => Get(p, "UserStatus") == "-1") : new Row[0];
            case "M17": return IsStaff(me) ? Members : new Row[0];
            default:
                var saved = savedSearches.FirstOrDefault(s => "S" + s["id"] == menuId);
                return saved == null ? new Row[0] : Matches(saved);
        }
        return ids.Distinct().Select(Profile).Where(p => p != null && !Deleted(p));
    }

    XElement ProfileRows(IEnumerable<Row> list) => Reply(list.Select(p => Record(("Id", p["Id"]),
        ("ImageId", photos.FirstOrDefault(f => f["ProfileId"] == p["Id"] && f["ProfileImg"] == "1")?["Id"] ?? "0"),
        ("Name", p["Name"]), ("Age", Age(p).ToString()), ("MaritalStatus", Get(p, "MaritalStatus")), ("Height", Get(p, "Height")),
        ("Religion", Get(p, "Religion")), ("Caste", Get(p, "Caste")), ("Location", Get(p, "District")), ("Education", Get(p, "Education")))));

    IEnumerable<Row> ProfileSearch(string field, string text)
    {
        var all = profiles.Where(p => !Deleted(p));
        switch (field)
        {
            case "Id": return all.Where(p => p["Id"] == text);
            case "Phone": return all.Where(p => Get(p, "Phone") == text);
            case "Name": return all.Where(p => text != "" && p["Name"].Contains(text, StringComparison.OrdinalIgnoreCase));
            default: return new Row[0];
        }
    }

    /// <summary>Active profiles of the other gender that meet a search's criteria.</summary>
    IEnumerable<Row> Matches(Row s) => Members.Where(p => Get(p, "UserStatus") == "0" && Get(p, "Gender") != s["gender"]
        && (s["marital_status"] == "All" || Get(p, "MaritalStatus") == s["marital_status"])
        && (s["caste"] == "" || Get(p, "Caste") == s["caste"])
        && Age(p) >= Number(s["age1"]) && Age(p) <= Number(s["age2"])
        && Number(Get(p, "Height")) >= Number(s["height1"]) && Number(Get(p, "Height")) <= Number(s["height2"])
        && (s["district"] == "All District" || Get(p, "District") == s["district"]));

    XElement Search(Func<string, string> header)
    {
        var s = new Row();
        foreach (string key in new[] { "sel_profile_id", "gender", "marital_status", "caste", "age1", "age2", "height1", "height2", "district", "user_id" })
            s[key] = header(key) ?? "";
        if (header("save_status") == "1")
        {
            s["id"] = NewId();
            s["Name"] = Get(Profile(s["sel_profile_id"]) ?? new Row(), "Name") + " (" + s["sel_profile_id"] + ")";
            savedSearches.Add(s);
        }
        return ProfileRows(Matches(s));
    }

    XElement SavedSearch(string id, string deleteStatus)
    {
        var s = savedSearches.FirstOrDefault(x => x["id"] == id);
        if (s == null)
            return Reply();
        if (deleteStatus == "0")
        {
            savedSearches.Remove(s);
            return Reply();
        }
        return Reply(Record(new[] { "Name", "caste", "district", "age1", "age2", "height1", "height2" }.Select(k => (k, s[k])).ToArray()));
    }

    bool MaySeeContact(Row viewer, string viewedId) => IsStaff(viewer) || Get(viewer, "PaidStatus") == "1"
        || addressViews.Contains((viewer["Id"], viewedId)) || Number(Get(viewer, "Points")) > 0;

    XElement Details(Row p, string viewerId)
    {
        if (p == null)
            return Reply();
        var viewer = Profile(viewerId);
        var fields = new List<(string, string)> { ("Id", p["Id"]) };
        foreach (string tag in DetailTags)
            fields.Add((tag, tag switch
            {
                "Age" => Age(p).ToString(),
                "uuid" => Get(p, "uuid") is "" ? (p["uuid"] = Guid.NewGuid().ToString()) : p["uuid"],
                "PaidStatus" or "UserOwner" => Get(p, tag) is "" ? "0" : p[tag],
                "Country" => Get(p, tag) is "" ? "India" : p[tag],
                _ => Get(p, tag)
            }));
        fields.Add(("SiteName", Get(seed.sites.FirstOrDefault(s => s["id"] == Get(p, "SiteId")) ?? new Row(), "name")));
        fields.Add(("AddressView", viewer != null && MaySeeContact(viewer, p["Id"]) ? "1" : "0"));
        return Reply(Record(fields.ToArray()));
    }

    XElement Register(Func<string, string> header)
    {
        if (!DateTime.TryParseExact(header("DOB"), "dd/MM/yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime dob))
            return One("failure", "Invalid date of birth");
        var p = Profile(header("profile_id"));
        if (p == null)
        {
            string site = header("site_id");
            p = new Row
            {
                ["Id"] = (profiles.Max(x => Number(x["Id"])) + 1).ToString(), ["UserStatus"] = "-1", ["PaidStatus"] = "0",
                ["UserOwner"] = header("user_id") ?? "0", ["Password"] = header("password") ?? "",
                ["SiteId"] = seed.sites.Any(s => s["id"] == site) ? site : seed.sites[0]["id"]
            };
            profiles.Add(p);
        }
        p["Name"] = header("name");
        p["Gender"] = header("gender") == "Female" ? "1" : "0";
        p["DOB"] = dob.ToString("yyyy-MM-dd");
        foreach (var (h, field) in new[] { ("mobile_number", "Phone"), ("email", "EMail"), ("address", "Address"), ("district", "District"),
                     ("state", "State"), ("height", "Height"), ("religion", "Religion"), ("caste", "Caste"), ("maritalstatus", "MaritalStatus") })
            p[field] = header(h) ?? "";
        return Reply(Record(("Id", p["Id"])));
    }

    XElement ChangeStatus(Row p, string status)
    {
        if (p == null || (status != "0" && status != "4"))
            return Reply();
        p["UserStatus"] = status;
        // An approved profile that entered the reference code RC<id> earns profile <id> three points.
        string code = Get(p, "Code");
        if (status == "0" && code.StartsWith("RC") && Profile(code.Substring(2)) is Row referrer)
            referrer["Points"] = (Number(Get(referrer, "Points")) + 3).ToString();
        return One("status", "Profile " + p["Id"] + " *** successfully");
    }

    XElement ResendPassword(string mobile)
    {
        var owners = profiles.Where(p => !Deleted(p) && Get(p, "Phone") == mobile).ToList();
        foreach (var p in owners)
            Console.WriteLine("SMS to " + mobile + ": Your password for profile " + p["Id"] + " is " + p["Password"]);
        return One("message", owners.Count > 0 ? "Password sent to " + mobile : "No profile is registered with " + mobile);
    }

    XElement AddressViewed(Row viewer, string viewedId)
    {
        if (viewer == null)
            return Reply();
        // A viewer with no other right to see contact details spends a referral point.
        if (!IsStaff(viewer) && Get(viewer, "PaidStatus") != "1" && !addressViews.Contains((viewer["Id"], viewedId)) && Number(Get(viewer, "Points")) > 0)
            viewer["Points"] = (Number(viewer["Points"]) - 1).ToString();
        addressViews.Add((viewer["Id"], viewedId));
        return Reply();
    }

    XElement Pay(string recorder, Row p, string amount)
    {
        if (p == null)
            return Reply();
        p["PaidStatus"] = "1";
        payments.Add(new Row { ["profileId"] = p["Id"], ["userId"] = recorder, ["Amount"] = amount ?? "", ["PaymentDate"] = Now.ToString("yyyy-MM-dd") });
        return Reply();
    }

    /// <summary>The number that waited longest for a call (subscribed numbers, then profile phones), with its history.</summary>
    XElement NextCall()
    {
        var numbers = subscribed.Concat(Members.Select(p => Get(p, "Phone"))).Where(n => n != "").Distinct().ToList();
        if (numbers.Count == 0)
            return Reply();
        string mob = numbers.OrderBy(n => lastCalled.TryGetValue(n, out var t) ? t : DateTimeOffset.MinValue).First();
        lastCalled[mob] = Now;
        var made = calls.Where(c => c["mob"] == mob).Select(c => Record(("mob", mob),
            ("name", Get(Profile(c["staff"]) ?? new Row(), "Name")), ("call_time", c["time"]), ("call_status", c["status"]))).ToList();
        return Reply(made.Count > 0 ? made : new List<XElement> { Record(("mob", mob), ("name", ""), ("call_time", ""), ("call_status", "")) });
    }

    XElement Suggest(string staff, string from, string to)
    {
        string time = Iso(Now);
        var s = new Row { ["id"] = NewId(), ["staff"] = staff, ["from"] = from, ["to"] = to, ["Reason"] = "Suggested", ["createdAt"] = time, ["updatedAt"] = time };
        Suggestions.Add(s);
        history.Add(new Row { ["id"] = NewId(), ["suggestion"] = s["id"], ["from"] = from, ["to"] = to, ["status"] = "0",
            ["created_at"] = time, ["status_text"] = "Suggested", ["comments"] = "Suggested by " + staff });
        return Reply();
    }

    XElement SuggestionList(string staff, string profileId)
    {
        var list = Suggestions.Where(s => profileId switch { "" or null => s["staff"] == staff, "0" => true, _ => s["from"] == profileId || s["to"] == profileId });
        return Reply(list.Select(s =>
        {
            Row from = Profile(s["from"]) ?? new Row(), to = Profile(s["to"]) ?? new Row();
            return Record(("id", s["id"]), ("NameFrom", Get(from, "Name")), ("ProfileIdFrom", s["from"]), ("PaidFrom", Get(from, "PaidStatus")),
                ("AggrementFrom", Get(from, "Agreement")), ("NameTo", Get(to, "Name")), ("ProfileIdTo", s["to"]), ("PaidTo", Get(to, "PaidStatus")),
                ("AggrementTo", Get(to, "Agreement")), ("Reason", s["Reason"]), ("createdAt", s["createdAt"]), ("updatedAt", s["updatedAt"]));
        }));
    }

    XElement UpdateSuggestion(Func<string, string> header)
    {
        var s = Suggestions.FirstOrDefault(x => x["id"] == header("suggestion_id"));
        if (s == null)
            return Reply();
        string time = Iso(Now);
        s["Reason"] = header("status_text") ?? "";
        s["updatedAt"] = time;
        s["callAfter"] = Iso(Now.AddHours(Number(header("call_after_hr"))));
        history.Add(new Row { ["id"] = NewId(), ["suggestion"] = s["id"], ["from"] = s["from"], ["to"] = s["to"],
            ["status"] = header("status_value") ?? "0", ["created_at"] = time, ["status_text"] = s["Reason"], ["comments"] = header("comments") ?? "" });
        return Reply();
    }

    /// <summary>Stores a picture posted on the photo upload page; a profile's first one is its profile photo.</summary>
    public void AddPhoto(string profileId, byte[] picture)
    {
        string id = (photos.Select(p => Number(p["Id"])).DefaultIfEmpty(0).Max() + 1).ToString();
        photos.Add(new Row { ["Id"] = id, ["ProfileId"] = profileId, ["ProfileImg"] = photos.Any(p => p["ProfileId"] == profileId) ? "0" : "1" });
        PhotoFiles[id] = picture;
    }

    public Row Horoscope(string profileId) => horoscopes.GetValueOrDefault(profileId ?? "");

    public void SaveHoroscope(string profileId, Func<string, string> field) =>
        horoscopes[profileId] = new Row { ["userId"] = profileId, ["star"] = field("star"), ["horoscopeType"] = field("horoscopeType"),
            ["shishtadasa"] = field("shishtadasa"), ["birthTime"] = field("birthTime") };
}
