/*
 * Wraps a set of JSON-over-HTTPS calls to one backend, whose base address is chosen once from the
 * global mode when the type is first used. Each instance owns one HttpClient with a one-minute
 * timeout and, when built with a token, a Bearer authorization header; every constructor also
 * installs the process-wide certificate check callbackcert. Nearly every method follows the same
 * path: serialize the input with Json.NET, POST it as UTF-8 JSON to the base address plus a fixed
 * route, block on the response, and deserialize the body into the return type. Most methods return
 * a freshly built empty object or list, or zero, when the status is not a success, so HTTP errors
 * reach callers as default values rather than exceptions. No method awaits anything, so every call
 * runs synchronously on the caller's thread.
 */
using Android.Provider;
using BRADEBEX.Droid.Class;
using BRADEBEX.Droid.Model;
using BRADEBEX.Droid.Models;
using Java.Net;
using Javax.Net.Ssl;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading.Tasks;

namespace BRADEBEX.Droid
{
    /// <summary>
    /// An instance can be reused for any number of calls, since its HttpClient and default headers
    /// persist for the life of the object.
    /// </summary>
    public class LocalWeb
    {
        #region Properties
        /// <summary>
        /// Both base addresses end with a slash, so route strings such as "api/RALLEVIA/GetLists"
        /// are appended directly with no doubled or missing separator.
        /// </summary>
        public const string Prodip = "https://rallevia-host.example:9081/rallevia/";
       
        /// <summary>
        /// Must stay declared above ip: static field initializers run in textual order, so if ip
        /// came first, UATip would still be null when the mode check read it and UAT mode would get
        /// a null base address.
        /// </summary>
        public static string UATip = "https://rallevia-host.example:4431/api_uat/rallevia/";
        /// <summary>
        /// Evaluated once, at type initialization; changing GlobalVariable.Mode or UATip afterwards
        /// does not change ip, so every instance in the process uses whichever address was chosen
        /// then. Any mode other than UAT selects the production address.
        /// </summary>
        public static string ip = (Class.GlobalVariable.Mode == eMode.UAT) ? UATip : Prodip;

        /// <summary>
        /// One client per LocalWeb instance; headers set on DefaultRequestHeaders apply to every
        /// request this instance sends.
        /// </summary>
        private HttpClient client;

        #endregion

        #region INITIALIZE
        /// <summary>
        /// The only constructor that sets an Authorization header, so requests that need the Bearer
        /// token must go through an instance built here.
        /// </summary>
        public LocalWeb(string Token)
        {
            client = new HttpClient();
            // TimeSpan(0, 1, 0) is hours, minutes, seconds, so each request may run for up to 60
            // seconds before HttpClient cancels it; the cancellation then surfaces from .Result
            // wrapped in an AggregateException.
            client.Timeout = new TimeSpan(0, 1, 0);

            // Plain assignment replaces whatever callback the process had installed, because
            // ServicePointManager is static and shared by all code in the process; the most recent
            // constructor call decides which check is in force.
            System.Net.ServicePointManager.ServerCertificateValidationCallback =
               new System.Net.Security.RemoteCertificateValidationCallback(callbackcert);
            // Every later request from this client carries Authorization: Bearer followed by the
            // given token.
            client.DefaultRequestHeaders.Authorization = new System.Net.Http.Headers.AuthenticationHeaderValue("Bearer",Token);
        }
        /// <summary>
        /// Same setup as the token constructor but without an Authorization header, so its requests
        /// go out unauthenticated.
        /// </summary>
        public LocalWeb()
        {
            client = new HttpClient();
            client.Timeout = new TimeSpan(0, 1, 0);

            System.Net.ServicePointManager.ServerCertificateValidationCallback =
               new System.Net.Security.RemoteCertificateValidationCallback(callbackcert);

        }

        /// <summary>
        /// Unlike the other two constructors, this one adds callbackcert to the existing callback
        /// with += instead of replacing it. For a multicast delegate the framework sees the last
        /// handler's return value, so each new instance appends another copy and the outcome is
        /// still callbackcert's answer. No Authorization header is set.
        /// </summary>
        public LocalWeb(byte[] cert)
        {
            client = new HttpClient();
            client.Timeout = new TimeSpan(0, 1, 0);
            System.Net.ServicePointManager.ServerCertificateValidationCallback +=
               new System.Net.Security.RemoteCertificateValidationCallback(callbackcert);
        }

        /// <summary>
        /// Accepts a server certificate only when the platform reported no policy errors at all; a
        /// name mismatch, an untrusted chain or a missing certificate each set a flag other than
        /// None, and the handshake is then rejected.
        /// </summary>
        private bool callbackcert(object sender, X509Certificate certificate, X509Chain chain, System.Net.Security.SslPolicyErrors sslPolicyErrors)
        {
            return sslPolicyErrors == System.Net.Security.SslPolicyErrors.None;
        }

        #region InSession
        /// <summary>
        /// Works through the platform's Java URL connection rather than the HttpClient field, so
        /// neither the timeout nor any Authorization header from the constructors applies to it.
        /// </summary>
        public async Task FetchBodyType()
        {
            string url = ip + "api/RALLEVIA/GetSystemValue";
            Java.Net.URL urls = new Java.Net.URL(url);
            // The cast holds because both base addresses use https; OpenConnection on an http URL
            // would return a plain HttpURLConnection and the cast would throw.
            var urlConnection = (HttpsURLConnection)urls.OpenConnection();

            // Allows a request body to be written and a response to be read on this connection.
            urlConnection.DoOutput = true;
            urlConnection.DoInput = true;

            urlConnection.RequestMethod = "POST";
            urlConnection.SetRequestProperty("Content-Type", "application/json");
        }
        /// <summary>
        /// Fetch Inspection Reason to insert into list inspection reason
        /// </summary>
        /// <returns></returns>
        public async Task<List<cList>> FetchInspectionReason()
        {
            string url = ip + "api/RALLEVIA/GetInspectionReason";
            List<cList> result = new List<cList>();
            // The route takes no input, so an empty string is posted, still labelled as JSON.
            StringContent content = new StringContent("", Encoding.UTF8, "application/json");

            // Blocks on .Result; with no await in the method, the caller's thread waits for the
            // whole round trip, up to the one-minute timeout. The variable named stream below is
            // the HttpContent, not a stream.
            HttpResponseMessage wcfResponse = client.PostAsync(url, content).Result;
            var stream = wcfResponse.Content;
            var data = stream.ReadAsStringAsync();

            // No status check here: an error body is parsed too, which throws if it is not a JSON
            // array of that shape, and a literal null body yields null instead of the empty list
            // built above.
            result = JsonConvert.DeserializeObject<List<cList>>(data.Result);
            return result;
        }

        /// <summary>
        /// Fetch System Value
        /// </summary>
        /// <returns></returns>
        public async Task<List<cSystemValueRespond>> FetchSystemValue()
        {

            // Asks for thirteen named settings in one request and expects a list of
            // cSystemValueRespond back.
            string url = ip + "api/RALLEVIA/GetSystemValue2";
            var request = new List<cSystemValueRequest>();
            // Each setting wanted from the server is one cSystemValueRequest; requesting another
            // setting means adding another entry to this list.
            request.Add(new cSystemValueRequest("ProcessingFee"));
            request.Add(new cSystemValueRequest("PremierRate"));
            request.Add(new cSystemValueRequest("GSTRate"));
            request.Add(new cSystemValueRequest("MobileTimeout"));
            request.Add(new cSystemValueRequest("BarcodeKey"));
            request.Add(new cSystemValueRequest("MobileMinVersion"));
            request.Add(new cSystemValueRequest("MinBookingDayInAdvance"));
            request.Add(new cSystemValueRequest("MaintenanceMode"));
            request.Add(new cSystemValueRequest("CustomerHelpline"));
            request.Add(new cSystemValueRequest("FreeVVIEnable"));
            request.Add(new cSystemValueRequest("FreeVVIDateFrom"));
            request.Add(new cSystemValueRequest("FreeVVIDateTo"));
            request.Add(new cSystemValueRequest("FreeVVIBranchExcluded"));
            // Serializes the whole list at once, so the body is a JSON array with one object per
            // requested name, thirteen in all.
            string value = JsonConvert.SerializeObject(request);
            List<cSystemValueRespond> result = new List<cSystemValueRespond>();
            StringContent content = new StringContent(value, Encoding.UTF8, "application/json");

            HttpResponseMessage wcfResponse = client.PostAsync(url, content).Result;
            var stream = wcfResponse.Content;
            var data = stream.ReadAsStringAsync();

            // As in FetchInspectionReason, the body is parsed whatever the status code, so a
            // non-JSON error body throws here.
            result = JsonConvert.DeserializeObject<List<cSystemValueRespond>>(data.Result);
            return result;
        }

        /// <summary>
        /// Fetch List
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public async Task<List<GetListResult>> FetchList(List<GetListsInput> param)
        {
            string url = ip + "api/RALLEVIA/GetLists";
            List<GetListResult> result = new List<GetListResult>();
            // The input is already a list, so it serializes to a JSON array: an empty list posts
            // [] and a null param posts null.
            string value = JsonConvert.SerializeObject(param);
            StringContent content = new StringContent(value, Encoding.UTF8, "application/json");

            HttpResponseMessage wcfResponse = client.PostAsync(url, content).Result;
            var stream = wcfResponse.Content;
            var data = stream.ReadAsStringAsync();

            // Parsed without a status check; a parse failure is captured in the returned Task and
            // rethrown when the caller awaits it, because the method is async.
            result = JsonConvert.DeserializeObject<List<GetListResult>>(data.Result);
            return result;
        }

        /// <summary>
        /// Fetch Vehicle Class
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public async Task<GetVehicleClassResult> FetchVehicleClass(GetListsInput param)
        {
            string url = ip + "api/RALLEVIA/GetVehicleClass";

            // Returns a single GetVehicleClassResult, not a list.
            GetVehicleClassResult result = new GetVehicleClassResult();
            string value = JsonConvert.SerializeObject(param);
            StringContent content = new StringContent(value, Encoding.UTF8, "application/json");

            HttpResponseMessage wcfResponse = client.PostAsync(url, content).Result;
            var stream = wcfResponse.Content;
            var data = stream.ReadAsStringAsync();

            // The preset empty object is replaced even on an HTTP error, so an error body that is
            // not JSON of this shape throws rather than returning the default.
            result = JsonConvert.DeserializeObject<GetVehicleClassResult>(data.Result);
            return result;
        }

        /// <summary>
        /// The only method here that catches exceptions: a network failure, a timeout or a body
        /// Json.NET cannot parse all land in the catch, and the caller receives the empty
        /// cInspectionResult built at the start.
        /// </summary>
        public async Task<cInspectionResult> FetchInspectionType(cInspectionTypeInput param)
        {
            string url = ip + "api/RALLEVIA/GetInspectionType2";
            cInspectionResult result = new cInspectionResult();
            try
            {
                string value = JsonConvert.SerializeObject(param);
                StringContent content = new StringContent(value, Encoding.UTF8, "application/json");

                HttpResponseMessage wcfResponse = client.PostAsync(url, content).Result;
                var stream = wcfResponse.Content;
                // The body is read and parsed only for statuses 200 through 299; any other status
                // leaves result as the empty object.
                if (wcfResponse.IsSuccessStatusCode)
                {
                    var data = stream.ReadAsStringAsync();


                    result = JsonConvert.DeserializeObject<cInspectionResult>(data.Result);
                }
            }
            catch (Exception)
            {

            }
            // Never null unless a successful body is the literal null, since the empty object is
            // the fallback on every other path.
            return result;
        }

        /// <summary>
        /// Fetch Branch
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public async Task<List<cBranchByRegion>> FetchBranch(cGetBranchInput param)
        {
            string url = ip + "api/RALLEVIA/GetBranch";
            List<cBranchByRegion> result = new List<cBranchByRegion>();
            // The branch filter in param is sent as one JSON object.
            string value = JsonConvert.SerializeObject(param);
            StringContent content = new StringContent(value, Encoding.UTF8, "application/json");

            HttpResponseMessage wcfResponse = client.PostAsync(url, content).Result;
            var stream = wcfResponse.Content;
            var data = stream.ReadAsStringAsync();

            // Parsed without a status check, so an HTTP error with a non-JSON body throws to the
            // caller through the returned Task.
            result = JsonConvert.DeserializeObject<List<cBranchByRegion>>(data.Result);
            return result;
        }

        /// <summary>
        /// Fetch Reservation Date
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public async Task<List<cReservationDate>> FetchReservationDate(cReservationDateInput param)
        {
            string url = ip + "api/RALLEVIA/GetReservationDate";
            List<cReservationDate> result = new List<cReservationDate>();
            string value = JsonConvert.SerializeObject(param);
            StringContent content = new StringContent(value, Encoding.UTF8, "application/json");

            HttpResponseMessage wcfResponse = client.PostAsync(url, content).Result;
            // IsSuccessStatusCode is true for 200 through 299; any other status returns the empty
            // list created above, so the return value alone does not tell a failed call from an
            // empty answer.
            if (wcfResponse.IsSuccessStatusCode)
            {
                var stream = wcfResponse.Content;
                var data = stream.ReadAsStringAsync();

                result = JsonConvert.DeserializeObject<List<cReservationDate>>(data.Result);
            }
            return result;
        }

        /// <summary>
        /// Fetch Reservation Slot
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public async Task<List<cReservationSlot>> FetchReservationSlot(cReservationSlotInput param)
        {
            string url = ip + "api/RALLEVIA/GetReservationSlot";
            // This empty list is what the caller receives when the status is not a success.
            List<cReservationSlot> result = new List<cReservationSlot>();
            string value = JsonConvert.SerializeObject(param);
            StringContent content = new StringContent(value, Encoding.UTF8, "application/json");

            HttpResponseMessage wcfResponse = client.PostAsync(url, content).Result;
            if (wcfResponse.IsSuccessStatusCode)
            {
                var stream = wcfResponse.Content;
                var data = stream.ReadAsStringAsync();

                // A successful body that is the literal null replaces the empty list with null.
                result = JsonConvert.DeserializeObject<List<cReservationSlot>>(data.Result);
            }
            return result;
        }

        public async Task<cRegisterUserRespond> RegisterUser(cRegisterUserInput param)
        {
            string url = ip + "api/Account/RegisterUser";
            // On a non-success status the caller gets this new cRegisterUserRespond with default
            // field values, since nothing on that path fills it.
            cRegisterUserRespond result = new cRegisterUserRespond();
            string value = JsonConvert.SerializeObject(param);
            StringContent content = new StringContent(value, Encoding.UTF8, "application/json");

            HttpResponseMessage wcfResponse = client.PostAsync(url, content).Result;
            if (wcfResponse.IsSuccessStatusCode)
            {
                var stream = wcfResponse.Content;
                var data = stream.ReadAsStringAsync();

                result = JsonConvert.DeserializeObject<cRegisterUserRespond>(data.Result);
            }
            return result;
        }

        public async Task<cUserLoginRespond> Login(cUserLoginInput param)
        {
            string url = ip + "api/Account/UserLogin";

            cUserLoginRespond result = new cUserLoginRespond();
            string value = JsonConvert.SerializeObject(param);
            StringContent content = new StringContent(value, Encoding.UTF8, "application/json");

            HttpResponseMessage wcfResponse = client.PostAsync(url, content).Result;
            // Tests for exactly 200 rather than any 2xx, so a 201 or 204 reply takes the error
            // branch.
            if (wcfResponse.StatusCode == System.Net.HttpStatusCode.OK)
            {
                var stream = wcfResponse.Content;
                var data = stream.ReadAsStringAsync();

                result = JsonConvert.DeserializeObject<cUserLoginRespond>(data.Result);
            }
            else
            {
                // Fills the error fields so the caller can tell why login failed;
                // HttpStatusCode.ToString gives the enum name, so a 401 reply sets ErrCode to
                // "Unauthorized" and ErrMessage to the server's reason phrase.
                result.IsSuccess = false;
                result.ErrCode = wcfResponse.StatusCode.ToString();
                result.ErrMessage = wcfResponse.ReasonPhrase;
            }
            return result;
        }

        /// <summary>
        /// Get upcomming Summary in dashboard page
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public async Task<List<cTxReservationList>> GetUpcommingSumarry(cTxReservationGetListInput param)
        {
            string url = ip + "api/RALLEVIA/GetUpcomingReservationSummary";
            // Returned as-is, empty, when the status is not a success.
            List<cTxReservationList> result = new List<cTxReservationList>();
            string value = JsonConvert.SerializeObject(param);
            StringContent content = new StringContent(value, Encoding.UTF8, "application/json");

            HttpResponseMessage wcfResponse = client.PostAsync(url, content).Result;
            if (wcfResponse.IsSuccessStatusCode)
            {
                var stream = wcfResponse.Content;
                var data = stream.ReadAsStringAsync();

                result = JsonConvert.DeserializeObject<List<cTxReservationList>>(data.Result);
            }
            return result;
        }

        /// <summary>
        /// View Upcomming 
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public async Task<cTxReservationList> GetUpcommingDetails(UpcommingInspectionInput param)
        {
            string url = ip + "api/RALLEVIA/GetUpcomingReservationDetail2";
            // Uses the same cTxReservationList type as the summary call, but for one item rather
            // than a list; on failure the caller gets this default object.
            cTxReservationList result = new cTxReservationList();
            string value = JsonConvert.SerializeObject(param);
            StringContent content = new StringContent(value, Encoding.UTF8, "application/json");

            HttpResponseMessage wcfResponse = client.PostAsync(url, content).Result;
            if (wcfResponse.IsSuccessStatusCode)
            {
                var stream = wcfResponse.Content;
                var data = stream.ReadAsStringAsync();

                result = JsonConvert.DeserializeObject<cTxReservationList>(data.Result);
            }
            return result;
        }

        public async Task<cTxRespond> InsertTeservation(Api_TxReservation_New param)
        {
            string url = ip + "api/RALLEVIA/NewReservation2";
            // On a non-success status this default cTxRespond is returned, so the HTTP failure
            // shows only as its default fields.
            cTxRespond result = new cTxRespond();
            string value = JsonConvert.SerializeObject(param);
            StringContent content = new StringContent(value, Encoding.UTF8, "application/json");
            

            HttpResponseMessage wcfResponse = client.PostAsync(url, content).Result;
            if (wcfResponse.IsSuccessStatusCode)
            {
                var stream = wcfResponse.Content;
                var data = stream.ReadAsStringAsync();

                result = JsonConvert.DeserializeObject<cTxRespond>(data.Result);
            }
            return result;
        }
        public async Task<cTxRespond> UpdateTransaction(Api_TxReservation_AddVehicle param)
        {
            // Posts to the AddVehicle2 route with an Api_TxReservation_AddVehicle body and shares
            // cTxRespond and its failure behaviour with InsertTeservation.
            string url = ip + "api/RALLEVIA/AddVehicle2";
            cTxRespond result = new cTxRespond();
            string value = JsonConvert.SerializeObject(param);
            StringContent content = new StringContent(value, Encoding.UTF8, "application/json");

            HttpResponseMessage wcfResponse = client.PostAsync(url, content).Result;
            if (wcfResponse.IsSuccessStatusCode)
            {
                var stream = wcfResponse.Content;
                var data = stream.ReadAsStringAsync();

                result = JsonConvert.DeserializeObject<cTxRespond>(data.Result);
            }
            return result;
        }

        /// <summary>
        /// Delete Transaction or remove vehicle from reservation tx
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public async Task<cTxRespond> DeleteTransaction(cTxReservationDetail_DeleteInput param)
        {
            // Posts the delete input to the RemoveVehicle route; the reply has the same cTxRespond
            // shape as the insert and update calls.
            string url = ip + "api/RALLEVIA/RemoveVehicle";
            cTxRespond result = new cTxRespond();
            string value = JsonConvert.SerializeObject(param);
            StringContent content = new StringContent(value, Encoding.UTF8, "application/json");

            HttpResponseMessage wcfResponse = client.PostAsync(url, content).Result;
            if (wcfResponse.IsSuccessStatusCode)
            {
                var stream = wcfResponse.Content;
                var data = stream.ReadAsStringAsync();

                result = JsonConvert.DeserializeObject<cTxRespond>(data.Result);
            }
            return result;
        }

        public async Task<cTxRespond> MakePayment(cTxReservationPaymentInput param)
        {
            // Posts to SubmitPayment; PerformPayment and the two FPX methods further down use
            // other routes and return types.
            string url = ip + "api/RALLEVIA/SubmitPayment";
            cTxRespond result = new cTxRespond();
            string value = JsonConvert.SerializeObject(param);
            StringContent content = new StringContent(value, Encoding.UTF8, "application/json");

            HttpResponseMessage wcfResponse = client.PostAsync(url, content).Result;
            if (wcfResponse.IsSuccessStatusCode)
            {
                var stream = wcfResponse.Content;
                var data = stream.ReadAsStringAsync();

                result = JsonConvert.DeserializeObject<cTxRespond>(data.Result);
            }
            return result;
        }

        public async Task<cTxRespond> ReservationTimeout(cReservationTimeoutInput param)
        {
            // Same request shape as the other reservation calls; a non-success status returns the
            // default cTxRespond.
            string url = ip + "api/RALLEVIA/ReservationTimeout";
            cTxRespond result = new cTxRespond();
            string value = JsonConvert.SerializeObject(param);
            StringContent content = new StringContent(value, Encoding.UTF8, "application/json");

            HttpResponseMessage wcfResponse = client.PostAsync(url, content).Result;
            if (wcfResponse.IsSuccessStatusCode)
            {
                var stream = wcfResponse.Content;
                var data = stream.ReadAsStringAsync();

                result = JsonConvert.DeserializeObject<cTxRespond>(data.Result);
            }
            return result;
        }


        public async Task<VehicleMeta> FetchVechicalInformation(VehicleFilter param)
        {
            // Returns one VehicleMeta matched by the filter; the default object comes back when
            // the status is not a success.
            string url = ip + "api/RALLEVIA/GetVehicle2";
            VehicleMeta result = new VehicleMeta();
            string value = JsonConvert.SerializeObject(param);
            StringContent content = new StringContent(value, Encoding.UTF8, "application/json");

            HttpResponseMessage wcfResponse = client.PostAsync(url, content).Result;
            if (wcfResponse.IsSuccessStatusCode)
            {
                var stream = wcfResponse.Content;
                var data = stream.ReadAsStringAsync();

                result = JsonConvert.DeserializeObject<VehicleMeta>(data.Result);
            }
            return result;
        }

        public async Task<List<VehicleMeta>> FetchVechicalList(VehicleListInput param)
        {
            // The list counterpart of FetchVechicalInformation, sharing the VehicleMeta element
            // type.
            string url = ip + "api/RALLEVIA/GetVehicleList2";
            List<VehicleMeta> result = new List<VehicleMeta>();
            string value = JsonConvert.SerializeObject(param);
            StringContent content = new StringContent(value, Encoding.UTF8, "application/json");

            HttpResponseMessage wcfResponse = client.PostAsync(url, content).Result;
            if (wcfResponse.IsSuccessStatusCode)
            {
                var stream = wcfResponse.Content;
                var data = stream.ReadAsStringAsync();

                result = JsonConvert.DeserializeObject<List<VehicleMeta>>(data.Result);
            }
            return result;
        }
        public async Task<int> FetchTransactionCount(TransactionCountInput param)
        {
            string url = ip + "api/RALLEVIA/GetReservationHistoryCount";
            // Starts at 0, so a failed status also yields 0, the same value as a server count of
            // zero.
            int result = 0;
            string value = JsonConvert.SerializeObject(param);
            StringContent content = new StringContent(value, Encoding.UTF8, "application/json");

            HttpResponseMessage wcfResponse = client.PostAsync(url, content).Result;
            if (wcfResponse.IsSuccessStatusCode)
            {
                var stream = wcfResponse.Content;
                var data = stream.ReadAsStringAsync();

                // A successful body is a bare JSON number, so 42 deserializes to 42; a JSON object
                // body throws instead.
                result = JsonConvert.DeserializeObject<int>(data.Result);
            }
            return result;
        }
        public async Task<List<TransactionHistoryResult>> FetchTransactionHistory(TransactionHistoryInput param)
        {
            string url = ip + "api/RALLEVIA/GetReservationHistorySummary";
            // Returned empty when the status is not a success.
            List<TransactionHistoryResult> result = new List<TransactionHistoryResult>();
            string value = JsonConvert.SerializeObject(param);
            StringContent content = new StringContent(value, Encoding.UTF8, "application/json");
            HttpResponseMessage wcfResponse = client.PostAsync(url, content).Result;
            if (wcfResponse.IsSuccessStatusCode)
            {
                var stream = wcfResponse.Content;
                var data = stream.ReadAsStringAsync();
                result = JsonConvert.DeserializeObject<List<TransactionHistoryResult>>(data.Result);
            }

            return result;
        }
        public async Task<Api_TxReservation_History> FetchTransactionHistoryDetail(int TxId)
        {
            string url = ip + "api/RALLEVIA/GetReservationHistoryDetail3";
            // Wraps the single id in an input object, so the body is a JSON object rather than a
            // bare number.
            Api_TxReservation_History_Input param = new Api_TxReservation_History_Input() { TxId = TxId };
            Api_TxReservation_History result = new Api_TxReservation_History();
            string value = JsonConvert.SerializeObject(param);
            StringContent content = new StringContent(value, Encoding.UTF8, "application/json");
            HttpResponseMessage wcfResponse = client.PostAsync(url, content).Result;
            if (wcfResponse.IsSuccessStatusCode)
            {
                var stream = wcfResponse.Content;
                var data = stream.ReadAsStringAsync();
                result = JsonConvert.DeserializeObject<Api_TxReservation_History>(data.Result);
            }

            return result;
        }
        public async Task<cUserinfoRespond> FetchUserInfo(string Email)
        {
            string url = ip + "api/Account/UserInfo";
            // Reuses cResetPasswordInput only as a carrier for the email, so this body and
            // ResetPassword's have the same shape.
            cResetPasswordInput param = new cResetPasswordInput() { Email = Email };
            cUserinfoRespond result = new cUserinfoRespond();
            string value = JsonConvert.SerializeObject(param);
            StringContent content = new StringContent(value, Encoding.UTF8, "application/json");
            HttpResponseMessage wcfResponse = client.PostAsync(url, content).Result;
            if (wcfResponse.IsSuccessStatusCode)
            {
                var stream = wcfResponse.Content;
                var data = stream.ReadAsStringAsync();
                result = JsonConvert.DeserializeObject<cUserinfoRespond>(data.Result);
            }

            return result;
        }
        public async Task<cRespond> ResetPassword(string Email)
        {
            string url = ip + "api/Account/ForgotPassword";
            // Same single-field body as FetchUserInfo; only the route differs.
            cResetPasswordInput param = new cResetPasswordInput() { Email = Email };
            cRespond result = new cRespond();
            string value = JsonConvert.SerializeObject(param);
            StringContent content = new StringContent(value, Encoding.UTF8, "application/json");
            HttpResponseMessage wcfResponse = client.PostAsync(url, content).Result;
            if (wcfResponse.IsSuccessStatusCode)
            {
                var stream = wcfResponse.Content;
                var data = stream.ReadAsStringAsync();
                // On a non-success status the default cRespond is returned unchanged.
                result = JsonConvert.DeserializeObject<cRespond>(data.Result);
            }

            return result;
        }

        public async Task<String> Download()
        {
            // A GET with a fixed path, so every call asks for the same document whatever the
            // caller wants.
            string url = ip + "print/downloadtaxinvoice/20005/0/SH1E3A04/32470";
            String result = "";
            HttpResponseMessage wcfResponse = client.GetAsync(url).Result;
            if (wcfResponse.IsSuccessStatusCode)
            {
                var stream = wcfResponse.Content;
                var data = stream.ReadAsStringAsync();
                // The body is returned as text without parsing; a non-success status returns the
                // empty string set above.
                result = data.Result;
            }
            return result;
        }
        /// <summary>
        /// Access Token
        /// </summary>
        /// <param name="username"></param>
        /// <param name="password"></param>
        /// <returns></returns>
        public async Task<cTokenRespond> GetAccessToken(string username, string password)
        {
            string url = ip + "oauth/erpstoken";

            // The token route takes a form body, not JSON: FormUrlEncodedContent sends
            // application/x-www-form-urlencoded and percent-encodes each value, so a username a@b
            // goes out as username=a%40b.
            Dictionary<string, string> tokenModel = new Dictionary<string, string> {
                {"grant_type", "password" },
                {"username",username },
                {"password",password }};
            cTokenRespond result = new cTokenRespond();
            HttpResponseMessage wcfResponse = client.PostAsync(url, new FormUrlEncodedContent(tokenModel)).Result;
            if (wcfResponse.IsSuccessStatusCode)
            {
                var stream = wcfResponse.Content;
                var data = stream.ReadAsStringAsync();
                // The Bearer header on other instances comes only from the token constructor, so a
                // token obtained here has to be passed there to reach later requests; on failure
                // the default cTokenRespond is returned.
                result = JsonConvert.DeserializeObject<cTokenRespond>(data.Result);
            }

            return result;
        }
        public async Task<cRespond> PerformPayment(API_Perform_Payment param)
        {
            // Returns the generic cRespond rather than cTxRespond; a non-success status yields its
            // default fields.
            string url = ip + "api/RALLEVIA/PerformPayment2";
            cRespond result = new cRespond();
            string value = JsonConvert.SerializeObject(param);
            StringContent content = new StringContent(value, Encoding.UTF8, "application/json");

            HttpResponseMessage wcfResponse = client.PostAsync(url, content).Result;
            if (wcfResponse.IsSuccessStatusCode)
            {
                var stream = wcfResponse.Content;
                var data = stream.ReadAsStringAsync();
    
                result = JsonConvert.DeserializeObject<cRespond>(data.Result);
            }
            return result;
        }
        /// <summary>
        /// FPX payment
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public async Task<API_PerformFPXPayment_Respond> PerformFPXPayment(API_PerformFPXPayment_Request param)
        {
            string url = ip + "api/rallevia/PerformFPXPayment";
            // Shares API_PerformFPXPayment_Respond with SubmitFPXPayment, so both FPX calls fill
            // the same reply type.
            API_PerformFPXPayment_Respond result = new API_PerformFPXPayment_Respond();

            string value = JsonConvert.SerializeObject(param);
            StringContent content = new StringContent(value, Encoding.UTF8, "application/json");

            HttpResponseMessage wcfResponse = client.PostAsync(url, content).Result;
            if (wcfResponse.IsSuccessStatusCode)
            {
                var stream = wcfResponse.Content;
                var data = stream.ReadAsStringAsync();

                result = JsonConvert.DeserializeObject<API_PerformFPXPayment_Respond>(data.Result);
            }
            return result;
        }
        /// <summary>
        /// FPX payment
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public async Task<API_PerformFPXPayment_Respond> SubmitFPXPayment(API_SubmitFPXPayment_Request param)
        {
            string url = ip + "api/rallevia/SubmitFPXPayment";
            // Takes a different request type from PerformFPXPayment but returns the same response
            // type; the default object comes back on failure.
            API_PerformFPXPayment_Respond result = new API_PerformFPXPayment_Respond();

            string value = JsonConvert.SerializeObject(param);
            StringContent content = new StringContent(value, Encoding.UTF8, "application/json");

            HttpResponseMessage wcfResponse = client.PostAsync(url, content).Result;
            if (wcfResponse.IsSuccessStatusCode)
            {
                var stream = wcfResponse.Content;
                var data = stream.ReadAsStringAsync();

                result = JsonConvert.DeserializeObject<API_PerformFPXPayment_Respond>(data.Result);
            }
            return result;
        }

        /// <summary>
        /// Download certificate
        /// </summary>
        /// <param name="checksum"></param>
        /// <returns></returns>
        public async Task<System.Net.Http.HttpResponseMessage> DownloadCert(string checksum)
        {
            string url = ip + "api/rallevia/GetCert";
            API_PerformFPXPayment_Respond result = new API_PerformFPXPayment_Respond();

            // The checksum is posted as-is, not through JsonConvert, so it is not quoted: a
            // checksum abc123 sends the bytes abc123 rather than "abc123", under a JSON content
            // type.
            string value = checksum;
            StringContent content = new StringContent(value, Encoding.UTF8, "application/json");

            HttpResponseMessage wcfResponse = client.PostAsync(url, content).Result;
            if (wcfResponse.IsSuccessStatusCode)
            {
                var stream = wcfResponse.Content;
                var data = stream.ReadAsStringAsync();

                // If a successful body is not JSON of that shape this throws, and the caller gets
                // the exception through the Task instead of the response.
                result = JsonConvert.DeserializeObject<API_PerformFPXPayment_Respond>(data.Result);
            }
            // The caller receives the whole response message, whatever its status, and reads
            // status and content from it directly.
            return wcfResponse;
        }
        #endregion

        #endregion
    }
}
