/*
 * Holds application-wide static state and helpers for the Android app. Lookup lists are read from
 * a local Sqlite database on every access through the lazily created Db instance. The user
 * profile, token and pending notifications live in Settings as JSON strings that are deserialized
 * on each read and serialized on each write. Server configuration enters through the write-only
 * SystemValue property, which copies named values into Settings, and Careline, VersionCode and
 * MaintenanceMode read them back. The class also carries regular expressions for form validation,
 * flags fixed by Mode, sample data, payment bank code tables and small conversion helpers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;

using Android.Bluetooth;
using Android.OS;
using Newtonsoft.Json;
using BRADEBEX.Droid;
using BRADEBEX.Droid.Helpers;
using BRADEBEX.Droid.Model;
using BRADEBEX.Droid.Models;
using System.IO;
using System.Globalization;
using static BRADEBEX.Droid.Model.eNum;
using BRADEBEX.Droid.Model.Database;
using BRADEBEX.Droid.Activities;
using BRADEBEX.Droid.Services;
using BRADEBEX.Core.PaymentGateway;
using Android.Content.Res;
using Android.Util;
using Android.App;

namespace BRADEBEX.Droid.Class
{
    public class GlobalVariable
    {
        /// <summary>
        /// Converts density-independent pixels to physical pixels using the application's display
        /// density, truncating the result. At density 2.0, 16 dp gives 32 px; at 1.5, 7 dp gives 10
        /// px (10.5 truncated).
        /// </summary>
        public int DpToPx(int dp)
        {
            int px = (int)TypedValue.ApplyDimension(ComplexUnitType.Dip, dp,
                                               Application.Context.Resources.DisplayMetrics);
            return px;
        }

        public static readonly string AppStoreLink = "market://details?id=com.RALLEVIA.myDorlavo";
        /// <summary>
        /// Backing field for Db. It is created on first read and then shared by every list
        /// property.
        /// </summary>
        private static BRADEBEX.Droid.Helpers.Sqlite _Db;
        public static bool IsFirstTime = false;
        /// <summary>
        /// Each list property runs a fresh Db.GetList query on every read and nothing is cached, so
        /// reading one inside a loop queries the database each time.
        /// </summary>
        public static List<cList> lCategory { get { return Db.GetList(eListName.VehicleCategory); } }
        public static List<cList> lPaymentType { get { return Db.GetList(eListName.PaymentType); } }

        public static List<cList> lVehicleType { get { return Db.GetList(eListName.VehicleType); } }
        public static List<cList> lBodyType { get { return Db.GetList(eListName.BodyType); } }
        public static List<cList> lInspectionCategory { get { return Db.GetList(eListName.InspectionCategory); } }
        public static List<cList> lInspectionDocument { get { return Db.GetList(eListName.InspectionDocument); } }
        public static List<cList> lInspectionType { get { return Db.GetList(eListName.InspectionType); } }
        public static List<cList> lBrand { get { return Db.GetList(eListName.Maker); } }
        public static List<cList> lFuelType { get { return Db.GetList(eListName.FuelType); } }
        public static List<cList> lState { get { return Db.GetList(eListName.Subdivision); } }

        public static List<cList> llBrunch { get { return Db.GetList(eListName.Branch); } }

        /// <summary>
        /// Matches any string containing at least one ASCII letter and at least one digit. The
        /// lookaheads only test presence, and .+ accepts the rest.
        /// </summary>
        public const string formatOneLetterOneNumber = "^(?=.*[a-zA-Z])(?=.*[0-9]).+$";
        /// <summary>
        /// Rejects empty or whitespace-only input, because the lookahead fails when only whitespace
        /// remains before the end.
        /// </summary>
        public const string formatNotEmpty = "^(?!\\s*$).+";
        public static string formatNumber = "^(?=.*[0-9]).+$";
        /// <summary>
        /// Exactly five digits: 47301 passes and 4730 fails.
        /// </summary>
        public const string formatPostCode = "^[0-9]{5}$";
        /// <summary>
        /// Eight to twenty characters, drawn only from digits, parentheses, slash, plus, space and
        /// hyphen.
        /// </summary>
        public static string formatPhone = "^[0-9\\(\\)\\/\\+ \\-]{8,20}$";
        /// <summary>
        /// Requires at least one letter or space anywhere, so a string of only spaces also matches.
        /// </summary>
        public static string formatLetter = "^(?=.*[a-zA-Z ]).+$";
        /// <summary>
        /// Eight to fifteen ASCII letters or digits, with at least one lowercase letter, one
        /// uppercase letter and one digit. Any other symbol makes it fail.
        /// </summary>
        public static string formatPassword = @"^(?=.*[a-z])(?=.*[A-Z])(?=.*\d)[a-zA-Z\d]{8,15}$";
        /// <summary>
        /// Allows surrounding whitespace. The domain is one or more labels, each ending in a dot
        /// and none starting with a hyphen, followed by a final label of 2 to 20 word characters or
        /// hyphens.
        /// </summary>
        public static string formatEmail = @"^\s*([\w-\.]+)@((?:(?!-)[\w\-]+\.)+)((?!-)[\w\-]{2,20})\s*$";
        private static List<string> sampleNameList = new List<string>()
        {
            "Gilberte Merrigan", "Marcella Lerman",
            "Issac Leto", "Yuonne Gilmore",
            "Juliette Shivers", "Candi Naples",
            "Joel Carstensen", "Lupe Reider",
            "Milan Fishback", "Katherin Glasser",
            "Kareem Poat", "anae Travis",
            "Rosalinda Hartness", "Zana Cleavenger",
            "Rory Milburn", "Weldon Sayre",
            "Shirly Rank", "Cleopatra Cronan",
            "Verlie Hamaker", "Sueann Pestana ",
        };


        public static List<string> sampleVecNoList = new List<string>()
        {
            "CAD1234","WTT1667","CCS777","RM222","MCV2009","MCC3008","CCT5499","SA1233W","WA123T","KTT2345"
        };

        public static List<string> VecNumberRegisted { get; set; }
        public static int CurrentPrivateVec { get; set; }

        public static List<cList> lUsageClass { get { return Db.GetList(eListName.UsageClass); } }

        /// <summary>
        /// Write-only: copies server settings into Settings by SettingName, and a null list is
        /// ignored. Every named entry must be present, because Find returns null for a missing name
        /// and reading SettingValue then throws. Doubles parse with the invariant culture, so 0.06
        /// stays 0.06 whatever the device locale, while the int values parse with the current
        /// culture.
        /// </summary>
        public static List<cSystemValueRespond> SystemValue
        {
            set
            {
                if (value == null) return;

                Settings.ProcessingFee = double.Parse(value.Find(x => x.SettingName == "ProcessingFee").SettingValue, CultureInfo.InvariantCulture);
                Settings.GSTRate = double.Parse(value.Find(x => x.SettingName == "GSTRate").SettingValue, CultureInfo.InvariantCulture);
                Settings.MobileTimeout = double.Parse(value.Find(x => x.SettingName == "MobileTimeout").SettingValue, CultureInfo.InvariantCulture);
                Settings.BarcodeKey = value.Find(x => x.SettingName == "BarcodeKey").SettingValue;
                Settings.DelayInDay = int.Parse(value.Find(x => x.SettingName == "MinBookingDayInAdvance").SettingValue);
                
                // A MobileMinVersion of 0 leaves the stored VersionCode unchanged; any other value
                // replaces it.
                if (int.Parse(value.Find(x => x.SettingName == "MobileMinVersion").SettingValue) != 0)
                    Settings.VersionCode = int.Parse(value.Find(x => x.SettingName == "MobileMinVersion").SettingValue);

                Settings.MaintenanceMode = int.Parse(value.Find(x => x.SettingName == "MaintenanceMode").SettingValue);
                Settings.Careline = value.Find(x => x.SettingName == "CustomerHelpline").SettingValue;
                Settings.FreeVVIEnable = value.Find(x => x.SettingName == "FreeVVIEnable").SettingValue;
                Settings.FreeVVIDateFrom = value.Find(x => x.SettingName == "FreeVVIDateFrom").SettingValue;
                Settings.FreeVVIDateTo = value.Find(x => x.SettingName == "FreeVVIDateTo").SettingValue;
                Settings.FreeVVIBranchExcluded = value.Find(x => x.SettingName == "FreeVVIBranchExcluded").SettingValue;
            }
        }


        public static string Careline
        {
            get { return BRADEBEX.Droid.Helpers.Settings.Careline; }
        }

        public static int VersionCode
        {
            get { return BRADEBEX.Droid.Helpers.Settings.VersionCode; }
        }
        public static int MaintenanceMode
        {
            get { return BRADEBEX.Droid.Helpers.Settings.MaintenanceMode; }
        }

        public static List<cList> lInspectionReason
        {
            get { return Db.GetList(eListName.InspectionReason); }
        }

        public static BRADEBEX.Droid.Helpers.Sqlite Db
        {
            get
            {
                if (_Db == null)
                    _Db = new BRADEBEX.Droid.Helpers.Sqlite();
                return _Db;
            }
        }

        /// <summary>
        /// Name, UserID, SessionId and Email each read through UserInfo, so every call deserializes
        /// the stored profile again.
        /// </summary>
        public static string Name
        {
            get { return UserInfo.UserName; }
        }

        public static int UserID
        {
            get { return UserInfo.UserId; }
        }

        public static string SessionId
        {
            get { return UserInfo.SessionId; }
        }

        public static string Email
        {
            get { return UserInfo.Email; }
        }

        public static cUserProfile _UserInfo;
        /// <summary>
        /// Reads and writes the profile as JSON in Settings. A missing value or a failed
        /// deserialization both yield an empty new cUserProfile, so the getter does not return
        /// null. A failed serialization on set is swallowed and leaves the old value stored.
        /// </summary>
        public static cUserProfile UserInfo
        {
            get
            {
                try
                {
                    if (BRADEBEX.Droid.Helpers.Settings.UserInfo != null)
                        return JsonConvert.DeserializeObject<cUserProfile>(BRADEBEX.Droid.Helpers.Settings.UserInfo);
                    else return new cUserProfile();
                }
                catch (Exception ex)
                { return new cUserProfile(); }
            }
            set
            {
                try
                {
                    _UserInfo = null;
                    BRADEBEX.Droid.Helpers.Settings.UserInfo = JsonConvert.SerializeObject(value);
                }
                catch (Exception ex)
                { }
            }
        }
        public static cUserProfile _Token;
        /// <summary>
        /// Uses the same JSON round trip as UserInfo: a missing or unreadable token yields a new
        /// empty cToken, and serialization errors on set are ignored.
        /// </summary>
        public static cToken Token
        {

            get
            {
                try
                {
                    if (BRADEBEX.Droid.Helpers.Settings.Token != null)
                    {
                        return JsonConvert.DeserializeObject<cToken>(BRADEBEX.Droid.Helpers.Settings.Token);
                    }
                    else
                        return new cToken();
                }
                catch (Exception ex)
                {
                    return new cToken();
                }

            }

            set
            {
                try
                {
                    BRADEBEX.Droid.Helpers.Settings.Token = JsonConvert.SerializeObject(value);
                }
                catch (Exception ex) { }

            }
        }
        public static bool isFromPayment = false;

        public static List<cBranchByRegion> lBranch { get; set; }

        /// <summary>
        /// Holds DateTime.MinValue until it is assigned.
        /// </summary>
        public static DateTime TimeToEnd = new DateTime();

        /// <summary>
        /// Mode always returns Release, so this returns true. UAT maps to false, as does any other
        /// mode.
        /// </summary>
        public static bool istesting
        {
            get
            {
                switch (Mode)
                {
                    case eMode.UAT:
                        return false;
                    case eMode.Release:
                        return true;
                }
                return false;
            }
        }

        /// <summary>
        /// An empty stored string yields an empty list; otherwise the stored JSON is deserialized
        /// on each read. Changes to the returned list are kept only if the list is assigned back.
        /// </summary>
        public static List<cPendingNotification> AlarmList
        {
            get
            {
                return BRADEBEX.Droid.Helpers.Settings.PendingNotifications == "" ?
                    new List<cPendingNotification>() :
                    JsonConvert.DeserializeObject<List<cPendingNotification>>(BRADEBEX.Droid.Helpers.Settings.PendingNotifications);
            }
            set
            {
                BRADEBEX.Droid.Helpers.Settings.PendingNotifications = JsonConvert.SerializeObject(value);
            }
        }

        /// <summary>
        /// Uses the same Mode mapping as istesting, and so also returns true.
        /// </summary>
        public static bool PaymentGatewayLive
        {
            get
            {
                switch(Mode)
                {
                    case eMode.UAT:
                        return false;
                    case eMode.Release:
                        return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Fixed at Release; the switches in istesting and PaymentGatewayLive depend on this value.
        /// </summary>
        public static eMode Mode
        {
            get
            {
                return eMode.Release;
            }
        }

        public static string sampleName
        {
            get
            {
                // A new Random per call can repeat values when called in quick succession.
                return sampleNameList[new System.Random().Next(0, sampleNameList.Count)];
            }
        }

        public static string CreditCardNumber
        {
            get
            {
                return "4111111111111111";
            }
        }
        public static string sampleVecNo
        {
            get
            {
                // The upper bound of Next is exclusive, so the index stays within 0 to Count - 1.
                return sampleVecNoList[new System.Random().Next(0, sampleVecNoList.Count)];
            }
        }


        public static string FPX_SellerBankCode
        {
            get
            {
                return "01";
            }
        }

        public static string FPX_SellerId
        {
            get
            {
                return "YOUR_FPX_SELLER_ID";
            }
        }

        public static string FPX_SellerExId
        {
            get
            {
                return "YOUR_FPX_SELLER_EX_ID";
            }
        }

        /// <summary>
        /// Maps bank codes to display names. Every key of FPX_Registered_ProductionBanks also
        /// appears here, alongside extra test entries.
        /// </summary>
        public static Dictionary<string, string> FPX_Registered_StagingBanks = new Dictionary<string, string>()
        {
            { "TEST0021", "SBI Bank A" },
            { "TEST0022", "SBI Bank B" },
            { "TEST0023", "SBI Bank C" },
            { "TEST0001", "Test Bank A" },
            { "TEST0002", "Test Bank B" },
            { "TEST0003", "Test Bank C" },
            { "TEST0004", "Test Bank D" },
            { "TEST0005", "Test Bank E" },
            { "ABB0233", "Affin Bank" },
            { "ABB0234", "Affin B2C - Test ID" },
            { "ABMB0212", "Alliance Bank" },
            { "AMBB0209", "AmBank" },
            { "BIMB0340", "Bank Islam" },
            { "BKRM0602", "Bank Rakyat" },
            { "BMMB0341", "Bank Muamalat" },
            { "BSN0601", "BSN" },
            { "BCBB0235", "CIMB Clicks" },
            { "HLB0224", "Hong Leong Bank" },
            { "HSBC0223", "HSBC Bank" },
            { "KFH0346", "KFH" },
            { "MB2U0227", "Maybank2U" },
            { "MBB0228", "Maybank2E" },
            { "OCBC0229", "OCBC Bank" },
            { "PBB0233", "Public Bank" },
            { "RHB0218", "RHB Bank" },
            { "SCB0216", "Standard Chartered" },
            { "UOB0226", "UOB Bank" },
            { "CIT0219", "Citibank" },
            { "UOB0229", "UOB Bank - Test ID" },
        };

        public static List<Bank> BankList;

        /// <summary>
        /// Fixed at false and independent of Mode, unlike PaymentGatewayLive.
        /// </summary>
        public static bool FPX_PaymentGatewayLive
        {
            get
            {
                return false;
            }
        }

        public static Dictionary<string, string> FPX_Registered_ProductionBanks = new Dictionary<string, string>()
        {
            { "ABB0233", "Affin Bank" },
            { "ABMB0212", "Alliance Bank" },
            { "AMBB0209", "AmBank" },
            { "BIMB0340", "Bank Islam" },
            { "BKRM0602", "Bank Rakyat" },
            { "BMMB0341", "Bank Muamalat" },
            { "BSN0601", "BSN" },
            { "BCBB0235", "CIMB Clicks" },
            { "HLB0224", "Hong Leong Bank" },
            { "HSBC0223", "HSBC Bank" },
            { "KFH0346", "KFH" },
            { "MB2U0227", "Maybank2U" },
            { "MBB0228", "Maybank2E" },
            { "OCBC0229", "OCBC Bank" },
            { "PBB0233", "Public Bank" },
            { "RHB0218", "RHB Bank" },
            { "SCB0216", "Standard Chartered" },
            { "UOB0226", "UOB Bank" },
        };

        /// <summary>
        /// Reads the named asset into a byte array by copying its whole stream into memory. The
        /// using blocks dispose every stream opened here, even if the copy throws. A missing asset
        /// makes asset.Open throw before any copy.
        /// </summary>
        public static byte[] GetFPXCert(AssetManager asset, string Name)
        {
            var reader = new StreamReader(asset.Open(Name));
            byte[] buffer;
            using (reader)
            using (var reopened = asset.Open(Name))
            using (var ms = new MemoryStream())
            {
                reader.BaseStream.CopyTo(ms);

                buffer = ms.ToArray();
            }

            return buffer;
        }

        /// <summary>
        /// Returns its argument unchanged, so no fee is added or removed.
        /// </summary>
        public static decimal IsProcessingFeesIncluded(decimal Processing)
        {
            return Processing;
        }
    }
}
