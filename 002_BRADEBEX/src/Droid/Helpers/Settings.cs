/*
 * Typed static accessors over the Plugin.Settings key-value store at CrossSettings.Current. Each
 * property pairs a string key constant with a default, reads with GetValueOrDefault and writes
 * with AddOrUpdateValue. Reads never write, so an unset key returns its default on every read
 * until a setter stores a value. Stored values persist across app runs in the platform preference
 * store. A key must always be read with the same type it was written with.
 */
using Plugin.Settings;
using Plugin.Settings.Abstractions;
using System.Collections.Generic;

namespace BRADEBEX.Droid.Helpers
{
    /// <summary>
    /// This is the Settings static class that can be used in your Core solution or in any
    /// of your client applications. All settings are laid out the same exact way with getters
    /// and setters. 
    /// </summary>
    public static class Settings
    {
        /// <summary>
        /// Defaults are returned only while their key has never been written; changing one here
        /// alters behaviour solely for installs that have not stored that setting yet.
        /// </summary>
        private static readonly string SettingsDefault = string.Empty;
        private static readonly string PasswordDefault = string.Empty;
        private static readonly string UserNameDefault = string.Empty;
        /// <summary>
        /// Held as the string "true" rather than a bool, so callers compare text and a setter may
        /// store any string.
        /// </summary>
        private static readonly string IsFirstTimeDefualt = "true";
        private static readonly bool IsDevelopModeDefualt = true;
        private static readonly int UserIdDefualt = 0;
        private static readonly string NotificationDefault = "";
        private static readonly string LanguageDefualt = "en";
        private static readonly bool OnlineBankingDefualt = false;
        /// <summary>
        /// The three rate defaults below are returned as-is; nothing here checks range or sign of a
        /// value later stored.
        /// </summary>
        private static readonly double sysProcessingFeeDefualt = 3.50;
        private static readonly double sysPremierRateDefult = 0.00;
        private static readonly double sysGSTDefualt = 6.00;
        private static readonly double sysMobileTimeoutDefualt = 15.00;
        private static readonly string sysBarcodeKeyDefualt = "BARCODE_KEY_PLACEHOLDER";
        private static readonly int sysVersionCodeDefualt = 7;
        /// <summary>
        /// With no token stored, Token returns null, so readers must handle null rather than an
        /// empty string.
        /// </summary>
        private static readonly string sysToken_keyDefualt = null;
        /// <summary>
        /// Read by DelayInDay through the key "DelayInTime_key"; the property name and key text
        /// differ, and both must stay as they are for existing stored values to be found.
        /// </summary>
        private static readonly int sysDelayInTime_keyDefualt = 2;

        private static readonly int MaintenanceModeDefualt = 0;
        private static readonly string CarelineDefault = "03-0000 0000";
        private static readonly string FreeVVIEnableDefault = "1";
        private static readonly string FreeVVIDateFromDefault = "2021-05-02";
        private static readonly string FreeVVIDateToDefault = "2021-05-12";
        /// <summary>
        /// A single string whose items are separated by '|'; this class stores and returns it whole
        /// without splitting.
        /// </summary>
        private static readonly string FreeVVIBranchExcludedDefault = "1114|1407";
        private static readonly string UserInfoDefualt = null;

        #region Setting Constants

        /// <summary>
        /// These strings are the storage keys themselves. Renaming one makes the value stored under
        /// the old key unreachable, and its property falls back to the default.
        /// </summary>
        private const string SettingsKey = "settings_key";       
        private const string Password_key = "Password_key";
        private const string UserName_key = "UserName_key";
        private const string IsFirstTime_key = "IsFirstTime_key";
        /// <summary>
        /// The key text differs from the property name IsDevelopmentMode, so searches by name will
        /// not find it.
        /// </summary>
        private const string IsDevelopMode_key = "Development_key";
        private const string UserId_key = "Userid_key";
        private const string Notification_key = "Notification_key";
        private const string Language_key = "Language_key";
        private const string OnlineBanking_key = "OnlineBanking_key";
        private const string sysProcessingFee_key = "sysProcessingFee_key";
        private const string sysPremierRate_key = "sysPremierRate_key";
        private const string sysGSTRate_key = "sysGSTRate_key";
        private const string sysMobileTimeout_key = "sysMobileTimeout_key";
        private const string sysBarcodeKey_key = "sysBarcodeKey_key";
        private const string sysVersionCode_key = "sysVersionCode_key";
        private const string sysToken_key = "sysToken_key";
        private const string sysDelayInTime_key = "DelayInTime_key";
        private const string MaintenanceMode_key = "MaintenanceMode_key";
        private const string Careline_key = "Careline_key";

        private const string FreeVVIEnable_key = "FreeVVIEnable_key";
        private const string FreeVVIDateFrom_key = "FreeVVIDateFrom_key";
        private const string FreeVVIDateTo_key = "FreeVVIDateTo_key";
        private const string FreeVVIBranchExcluded_key = "FreeVVIBranchExcluded_key";

        private const string UserInfo_Key = "UserInfo_Key";
        #endregion


        /// <summary>
        /// Resolved on each access rather than cached, so every property goes through whatever
        /// CrossSettings.Current returns at that moment.
        /// </summary>
        private static ISettings AppSettings
        {
            get
            {
                return CrossSettings.Current;
            }
        }

        #region Setting Properties
        /// <summary>
        /// For Login
        /// </summary>
        public static string Password
        {
            get
            {
                // Returns an empty string, not null, when nothing has been saved.
                return AppSettings.GetValueOrDefault(Password_key, PasswordDefault);
            }
            set
            {
                AppSettings.AddOrUpdateValue(Password_key, value);
            }
        }
        public static string UserName
        {
            get
            {
                return AppSettings.GetValueOrDefault(UserName_key, UserNameDefault);
            }
            set
            {
                AppSettings.AddOrUpdateValue(UserName_key, value);
            }
        }
      
        /// <summary>
        /// General Setting Properties
        /// </summary>
        public static string GeneralSettings
        {
            get
            {
                return AppSettings.GetValueOrDefault(SettingsKey, SettingsDefault);
            }
            set
            {
                AppSettings.AddOrUpdateValue(SettingsKey, value);
            }
        }
        public static string IsFirstTime
        {
            get
            {
                return AppSettings.GetValueOrDefault(IsFirstTime_key, IsFirstTimeDefualt);
            }
            set
            {
                AppSettings.AddOrUpdateValue(IsFirstTime_key, value);
            }
        }
        public static bool IsDevelopmentMode
        {
            get
            {
                return AppSettings.GetValueOrDefault(IsDevelopMode_key, IsDevelopModeDefualt);
            }
            set
            {
                AppSettings.AddOrUpdateValue(IsDevelopMode_key, value);
            }
        }
        public static int UserID
        {
            get
            {
                // 0 stands for no stored id, and LocalSetting.userid passes it through unchanged.
                return AppSettings.GetValueOrDefault(UserId_key, UserIdDefualt);
            }
            set
            {
                AppSettings.AddOrUpdateValue(UserId_key, value);
            }
        }

        public static string PendingNotifications
        {
            get
            {
                return AppSettings.GetValueOrDefault(Notification_key, NotificationDefault);
            }
            set
            {
                AppSettings.AddOrUpdateValue(Notification_key, value);
            }
        }

        public static string Language
        {
            get
            {
                return AppSettings.GetValueOrDefault(Language_key, LanguageDefualt);
            }
            set
            {
                AppSettings.AddOrUpdateValue(Language_key, value);
            }
        }

        public static bool OnlineBanking
        {
            get
            {
                return AppSettings.GetValueOrDefault(OnlineBanking_key, OnlineBankingDefualt);
            }
            set
            {
                AppSettings.AddOrUpdateValue(OnlineBanking_key, value);
            }
        }

        public static string UserInfo
        {
            get
            {
                // Defaults to null, unlike Password and UserName, which default to an empty
                // string.
                return AppSettings.GetValueOrDefault(UserInfo_Key, UserInfoDefualt);
            }
            set
            {
                AppSettings.AddOrUpdateValue(UserInfo_Key, value);
            }
        }

        public static string Token
        {
            get { return AppSettings.GetValueOrDefault(sysToken_key, sysToken_keyDefualt); }
            set { AppSettings.AddOrUpdateValue(sysToken_key, value); }
        }

        /// <summary>
        /// Double values go through the plugin's double overload; a value stored under this key
        /// with another type will not read back as this double.
        /// </summary>
        public static double ProcessingFee
        {
            get
            {
                return AppSettings.GetValueOrDefault(sysProcessingFee_key, sysProcessingFeeDefualt);
            }
            set
            {
                AppSettings.AddOrUpdateValue(sysProcessingFee_key, value);
            }
        }

        public static double PremierRate
        {
            get
            {
                return AppSettings.GetValueOrDefault(sysPremierRate_key, sysPremierRateDefult);
            }
            set
            {
                AppSettings.AddOrUpdateValue(sysPremierRate_key, value);
            }
        }

        /// <summary>
        /// The default 6.00 is returned unchanged; any conversion to a fraction belongs to the
        /// caller.
        /// </summary>
        public static double GSTRate
        {
            get
            {
                return AppSettings.GetValueOrDefault(sysGSTRate_key, sysGSTDefualt);
            }
            set
            {
                AppSettings.AddOrUpdateValue(sysGSTRate_key, value);
            }
        }

        /// <summary>
        /// Default 15.00; the unit is not fixed here and depends on how readers use the number.
        /// </summary>
        public static double MobileTimeout
        {
            get
            {
                return AppSettings.GetValueOrDefault(sysMobileTimeout_key, sysMobileTimeoutDefualt);
            }
            set
            {
                AppSettings.AddOrUpdateValue(sysMobileTimeout_key, value);
            }
        }

        public static string BarcodeKey
        {
            get
            {
                return AppSettings.GetValueOrDefault(sysBarcodeKey_key, sysBarcodeKeyDefualt);
            }
            set
            {
                AppSettings.AddOrUpdateValue(sysBarcodeKey_key, value);
            }
        }
        
        /// <summary>
        /// Default 7 until a setter overwrites it; reads never compare it with anything here.
        /// </summary>
        public static int VersionCode
        {
            get
            {
                return AppSettings.GetValueOrDefault(sysVersionCode_key, sysVersionCodeDefualt);
            }
            set
            {
                AppSettings.AddOrUpdateValue(sysVersionCode_key, value);
            }
        }

        /// <summary>
        /// Shares storage with sysDelayInTime_key ("DelayInTime_key"), default 2.
        /// </summary>
        public static int DelayInDay
        {
            get
            {
                return AppSettings.GetValueOrDefault(sysDelayInTime_key, sysDelayInTime_keyDefualt);
            }
            set
            {
                AppSettings.AddOrUpdateValue(sysDelayInTime_key, value);
            }
        }

        /// <summary>
        /// Stored as an int with default 0; any meaning of nonzero values is decided by readers.
        /// </summary>
        public static int MaintenanceMode
        {
            get
            {
                return AppSettings.GetValueOrDefault(MaintenanceMode_key, MaintenanceModeDefualt);
            }
            set
            {
                AppSettings.AddOrUpdateValue(MaintenanceMode_key, value);
            }
        }

        public static string Careline
        {
            get
            {
                // Falls back to the built-in number until one is stored; ConfirmationFrag formats
                // this value into its expiry alert message.
                return AppSettings.GetValueOrDefault(Careline_key, CarelineDefault);
            }
            set
            {
                AppSettings.AddOrUpdateValue(Careline_key, value);
            }
        }

        /// <summary>
        /// Kept as the string "1" rather than a bool or int, so readers must compare against text.
        /// </summary>
        public static string FreeVVIEnable
        {
            get
            {
                return AppSettings.GetValueOrDefault(FreeVVIEnable_key, FreeVVIEnableDefault);
            }
            set
            {
                AppSettings.AddOrUpdateValue(FreeVVIEnable_key, value);
            }
        }

        public static string FreeVVIDateFrom
        {
            get
            {
                // Dates are kept as plain strings; no parsing or validation happens here, and a
                // setter accepts any text.
                return AppSettings.GetValueOrDefault(FreeVVIDateFrom_key, FreeVVIDateFromDefault);
            }
            set
            {
                AppSettings.AddOrUpdateValue(FreeVVIDateFrom_key, value);
            }
        }

        public static string FreeVVIDateTo
        {
            get
            {
                // Same string handling as FreeVVIDateFrom: whatever text was stored comes back
                // unchanged.
                return AppSettings.GetValueOrDefault(FreeVVIDateTo_key, FreeVVIDateToDefault);
            }
            set
            {
                AppSettings.AddOrUpdateValue(FreeVVIDateTo_key, value);
            }
        }

        public static string FreeVVIBranchExcluded
        {
            get
            {
                // Setting this replaces the whole '|'-separated list; there is no add or remove
                // for single entries.
                return AppSettings.GetValueOrDefault(FreeVVIBranchExcluded_key, FreeVVIBranchExcludedDefault);
            }
            set
            {
                AppSettings.AddOrUpdateValue(FreeVVIBranchExcluded_key, value);
            }
        }
        #endregion
    }
}
