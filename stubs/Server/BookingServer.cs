// Stand-in for the booking server the app reaches through LocalWeb.ip: accounts, tokens, system values and reference lists (this file); reservations, payments, history and PDFs (Reservations.cs).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Newtonsoft.Json.Linq;

namespace BRADEBEX.Stubs.Server
{
    /// <summary>
    /// <c>var server = new BookingServer(); LocalWeb.ip = server.Start();</c> — the base URL ends with "/". Seeded from
    /// ServerData.json (embedded, or a file given to the constructor); all state lives in memory.
    /// </summary>
    public sealed partial class BookingServer : IDisposable
    {
        static readonly string[] ListNames = { "VehicleCategory", "VehicleType", "BodyType", "UsageClass", "InspectionType", "InspectionCategory",
            "InspectionDocument", "Branch", "InspectionReason", "VehicleClass", "PaymentType", "FuelType", "Maker", "Subdivision" };
        const string FormatEmail = @"^\s*([\w-\.]+)@((?:(?!-)[\w\-]+\.)+)((?!-)[\w\-]{2,20})\s*$";
        const string FormatPassword = @"^(?=.*[a-z])(?=.*[A-Z])(?=.*\d)[a-zA-Z\d]{8,15}$";
        static readonly CultureInfo Inv = CultureInfo.InvariantCulture;

        readonly object gate = new object();
        readonly JObject data;
        readonly Dictionary<string, string> system;
        readonly List<Account> accounts = new List<Account>();
        readonly Dictionary<string, (int UserId, DateTime Expires)> tokens = new Dictionary<string, (int, DateTime)>();
        int nextUserId = 1001;

        public HttpHost Host { get; private set; }
        public CardGateway Gateway { get; private set; }

        public BookingServer(string dataFile = null)
        {
            if (dataFile != null) data = JObject.Parse(File.ReadAllText(dataFile));
            else using (var reader = new StreamReader(typeof(BookingServer).Assembly.GetManifestResourceStream("ServerData.json")))
                data = JObject.Parse(reader.ReadToEnd());
            system = data["SystemValues"].ToObject<Dictionary<string, string>>();
            foreach (var a in data["Accounts"]) accounts.Add(NewAccount(a));
        }

        /// <summary>Starts the server and its card gateway; returns the base URL for LocalWeb.ip.</summary>
        public string Start()
        {
            Gateway = new CardGateway(data["Merchants"]);
            Gateway.Start();
            Host = new HttpHost();
            Host.Map("oauth/erpstoken", IssueToken);
            Host.Map("api/Account/UserLogin", r => Open(r, UserLogin));
            Host.Map("api/Account/RegisterUser", r => Open(r, RegisterUser));
            Host.Map("api/Account/ForgotPassword", r => Open(r, ForgotPassword));
            Host.Map("api/Account/UserInfo", r => Authorized(r, UserInfo));
            Api("GetSystemValue2", (b, u) => b.Select(x => (string)x["SettingName"]).Where(n => n != null && system.ContainsKey(n))
                                               .Select(n => new { SettingName = n, SettingValue = system[n] }).ToList());
            Api("GetLists", GetLists);
            Api("GetVehicleClass", GetVehicleClass);
            MapReservations();
            StartFpx();
            return Host.BaseUrl;
        }

        /// <summary>Implemented in Fpx/ when the FPX gateway stand-in is there: starts it beside the server (Host.Map adds routes here).</summary>
        partial void StartFpx();
        partial void StopFpx();

        /// <summary>Hands the fixed gateway hosts the app names, each with the local stand-in it goes to, to the device's host map.</summary>
        public void MapGatewayHosts(Action<string, string> map)
        {
            foreach (var host in new[] { "https://ebpg.maybank.com", "https://ebpgcards.maybank.com" }) map(host, Gateway.BaseUrl);
            foreach (var host in new[] { "https://www.mepsfpx.com.my", "https://uat.mepsfpx.com.my" }) map(host, Fpx.BaseUrl);
        }

        public bool MaintenanceMode { get => SystemValue("MaintenanceMode") == "1"; set => SetSystemValue("MaintenanceMode", value ? "1" : "0"); }
        public int MobileMinVersion { get => int.Parse(SystemValue("MobileMinVersion")); set => SetSystemValue("MobileMinVersion", value.ToString(Inv)); }
        public string SystemValue(string name) { lock (gate) return system.TryGetValue(name, out var v) ? v : null; }
        public void SetSystemValue(string name, string value) { lock (gate) system[name] = value; }

        public void Dispose()
        {
            StopFpx();
            Host?.Dispose();
            Gateway?.Dispose();
        }

        sealed class Account
        {
            public int UserId;
            public string Email, Password, UserName, AccountType, Gender, ICNo, DateOfBirth, CompanyRegNo, Address, State, Postcode;
        }

        Account NewAccount(JToken a)
        {
            var account = a.ToObject<Account>();
            account.UserId = nextUserId++;
            return account;
        }

        Account FindAccount(string email) => accounts.FirstOrDefault(a => string.Equals(a.Email, email?.Trim(), StringComparison.OrdinalIgnoreCase));

        static JObject Profile(Account a, object extra)
        {
            var o = JObject.FromObject(new { a.UserId, a.Email, a.UserName, a.AccountType, a.Gender, a.ICNo, a.DateOfBirth, a.CompanyRegNo, a.Address, a.State, a.Postcode });
            o.Merge(JObject.FromObject(extra));
            return o;
        }

        static object Failed(string code, string message) => new { IsSuccess = false, ErrCode = code, ErrMessage = message };

        HttpReply Open(HttpRequest r, Func<JToken, object> handler)
        {
            lock (gate) return HttpReply.Json(handler(r.Json));
        }

        void Api(string name, Func<JToken, Account, object> handler) => Host.Map("api/RALLEVIA/" + name, r => Authorized(r, handler));

        /// <summary>Requires a live Bearer token; a UserId in the body other than the token's user is refused.</summary>
        HttpReply Authorized(HttpRequest r, Func<JToken, Account, object> handler)
        {
            lock (gate)
            {
                var token = r.Bearer;
                if (token == null || !tokens.TryGetValue(token, out var t) || t.Expires < DateTime.Now)
                    return HttpReply.Text(401, "Authorization has been denied for this request.");
                var user = accounts.First(a => a.UserId == t.UserId);
                var body = r.Json;
                if (body is JObject o && (int?)o["UserId"] is int id && id != 0 && id != user.UserId)
                    return HttpReply.Text(403, "The user does not match the token.");
                ExpireHolds();
                var result = handler(body, user);
                return result as HttpReply ?? HttpReply.Json(result);
            }
        }

        HttpReply IssueToken(HttpRequest r)
        {
            var form = r.Form;
            lock (gate)
            {
                if (form["grant_type"] != "password")
                    return new HttpReply { Status = 400, ContentType = "application/json", Body = System.Text.Encoding.UTF8.GetBytes("{\"error\":\"unsupported_grant_type\"}") };
                var a = FindAccount(form["username"]);
                if (a == null || a.Password != form["password"])
                    return new HttpReply { Status = 400, ContentType = "application/json", Body = System.Text.Encoding.UTF8.GetBytes("{\"error\":\"invalid_grant\",\"error_description\":\"The user name or password is incorrect.\"}") };
                var token = Guid.NewGuid().ToString("N") + Guid.NewGuid().ToString("N");
                tokens[token] = (a.UserId, DateTime.Now.AddDays(1));
                return HttpReply.Json(new { access_token = token, token_type = "bearer", expires_in = 86400, userName = a.Email });
            }
        }

        object UserLogin(JToken b)
        {
            var a = FindAccount((string)b["Email"]);
            if (a == null || a.Password != (string)b["Password"])
                return Failed("InvalidLogin", "The email or password is incorrect.");
            return Profile(a, new { IsSuccess = true, ErrCode = "", ErrMessage = "", SessionId = Guid.NewGuid().ToString("N") });
        }

        object RegisterUser(JToken b)
        {
            string email = ((string)b["Email"])?.Trim(), password = (string)b["Password"], name = ((string)b["Name"])?.Trim(), type = (string)b["AccountType"];
            if (type != "I" && type != "C") return Failed("AccountType", "The account type is not valid.");
            if (email == null || !Regex.IsMatch(email, FormatEmail)) return Failed("Email", "The email address is not valid.");
            if (password == null || !Regex.IsMatch(password, FormatPassword))
                return Failed("Password", "The password must have 8 to 15 letters and digits, with at least one lowercase letter, one uppercase letter and one digit.");
            if (password != (string)b["ConfirmPassword"]) return Failed("ConfirmPassword", "The password and its confirmation do not match.");
            if (string.IsNullOrEmpty(name)) return Failed("Name", "The name is required.");
            if (FindAccount(email) != null) return Failed("DuplicateEmail", "An account with this email is already registered.");
            accounts.Add(NewAccount(JObject.FromObject(new { Email = email, Password = password, UserName = name, AccountType = type })));
            return new { IsSuccess = true, ErrCode = "", ErrMessage = "" };
        }

        object ForgotPassword(JToken b)
        {
            if (FindAccount((string)b["Email"]) == null) return Failed("NotFound", "No account is registered with this email.");
            return new { IsSuccess = true, ErrCode = "", ErrMessage = "A link to reset your password has been sent to your email." };
        }

        object UserInfo(JToken b, Account user)
        {
            if (FindAccount((string)b["Email"]) != user) return HttpReply.Text(403, "The email does not match the token.");
            return Profile(user, new { IsModified = true });
        }

        /// <summary>ListName is the list's number in the app's list enum, echoed back as sent.</summary>
        static string ListNameOf(JToken name) => name?.Type == JTokenType.Integer && (int)name is int n && n >= 0 && n < ListNames.Length ? ListNames[n] : null;

        object GetLists(JToken b, Account user) =>
            b.Select(x => (Input: x, Name: ListNameOf(x["ListName"])))
             .Where(p => p.Name != null && data["Lists"][p.Name] != null && (string)data["Lists"][p.Name]["CheckSum"] != (string)p.Input["CheckSum"])
             .Select(p => new { ListName = p.Input["ListName"], CheckSum = (string)data["Lists"][p.Name]["CheckSum"], Items = ListItems(p.Name) }).ToList();

        object ListItems(string name) => data["Lists"][name]["Items"].Select(i => new
        {
            ListId = (int)i["ListId"], ListValue = (string)i["ListValue"], ListText = (string)i["ListText"], ParentId = (int?)i["ParentId"] ?? 0
        }).ToList();

        /// <summary>
        /// The classes as list entries (ListValue and ListText join the codes and names of category, type, body type and usage class;
        /// ParentId is the category); null when the client's checksum is current.
        /// </summary>
        object GetVehicleClass(JToken b, Account user)
        {
            var checkSum = (string)data["VehicleClass"]["CheckSum"];
            if (checkSum == (string)b["CheckSum"]) return null;
            var lists = new[] { "VehicleCategory", "VehicleType", "BodyType", "UsageClass" };
            return new
            {
                CheckSum = checkSum,
                Items = data["VehicleClass"]["Items"].Select((c, i) => new
                {
                    ListId = i + 1, ListValue = string.Join("|", lists.Select(l => Value(l, (int)c[l + "Id"]))),
                    ListText = string.Join(", ", lists.Select(l => Text(l, (int)c[l + "Id"]))), ParentId = (int)c["VehicleCategoryId"]
                }).ToList()
            };
        }

        JToken ListItem(string list, int id) => data["Lists"][list]["Items"].FirstOrDefault(i => (int)i["ListId"] == id);
        string Text(string list, int id) => (string)ListItem(list, id)?["ListText"];
        string Value(string list, int id) => (string)ListItem(list, id)?["ListValue"];
    }
}
