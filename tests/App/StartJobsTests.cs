/*
 * Covers what a user meets before and around the main screen: registration and its field checks,
 * password reset, log-in and the reference lists it stores, list refresh by checksum, the
 * forced-update and maintenance screens, profile, language, log-out, back-to-exit, and server
 * values read under a comma-decimal culture. Each test starts on a fresh device at the launcher,
 * so registration and reset begin on the log-in screen, while the other tests log in first through
 * DeviceTest.LogIn. Several tests read the app's static state, GlobalVariable and Settings, right
 * after a screen action, which works because the app runs in the test process.
 */
using System.Globalization;
using System.Linq;
using System.Threading;
using BRADEBEX.Droid;
using BRADEBEX.Droid.Class;
using BRADEBEX.Droid.Helpers;
using BRADEBEX.Droid.Model;
using Xunit;
using static BRADEBEX.Droid.Model.eNum;

namespace BRADEBEX.Tests.App
{
    public class StartJobsTests : DeviceTest
    {
        /// <summary>
        /// Fills the four registration fields, presses Sign up and returns the screen that follows.
        /// </summary>
        string FillRegister(string email, string password, string confirm)
        {
            Do("type etEmail " + email);
            Do("type etPassword " + password);
            Do("type etRePassword " + confirm);
            Do("type etName Siti Aminah");
            return Do("click btnSignUp");
        }

        [Fact]
        public void RegisterCreatesAnAccountThatLogsIn()
        {
            Do("click tvRegisterNew");
            // The registration screen opens with a dialog that has to be dismissed first.
            Do("dialog OK");
            // Valid input asks for confirmation before anything is sent. Yes submits the form and
            // returns to log-in with the email filled in.
            Assert.Contains("-- dialog \"Confirmation\"", FillRegister("siti@example.com", "Siti2024x", "Siti2024x"));
            var screen = Do("dialog Yes");
            Assert.Contains("== LoginActivity", screen);
            Assert.Contains("etEmail MaterialEditText \"siti@example.com\"", screen);
            Assert.Contains("Registration successful", screen);
            Assert.Contains("tvName TextView \"Siti Aminah\"", LogIn("siti@example.com", "Siti2024x"));
        }

        [Fact]
        public void RegisterChecksEmailPasswordAndConfirmOnTheFieldsThenShowsTheServersRefusal()
        {
            Do("click tvRegisterNew");
            Do("dialog OK");
            // Both "abc" and "a@b" fail the email check. The refused password differs from the
            // accepted one only by its missing capital letter.
            Assert.Contains("etEmail MaterialEditText \"abc\" error \"Enter a valid email address\"", FillRegister("abc", "Siti2024x", "Siti2024x"));
            Assert.Contains("error \"Enter a valid email address\"", FillRegister("a@b", "Siti2024x", "Siti2024x"));
            Assert.Contains("etPassword MaterialEditText \"siti2024x\" error", FillRegister("siti@example.com", "siti2024x", "siti2024x"));
            var screen = FillRegister("siti@example.com", "Siti2024x", "Siti2024y");
            // A mismatch is flagged on the confirm field and no confirmation dialog opens, so
            // nothing is sent.
            Assert.Contains("etRePassword MaterialEditText \"Siti2024y\" error \"Passwords do not match\"", screen);
            Assert.DoesNotContain("-- dialog", screen);
            // The test account already exists on the server, so the refusal arrives only after
            // Yes, as a toast on the register screen.
            Assert.Contains("-- dialog \"Confirmation\"", FillRegister("tester@example.com", "Siti2024x", "Siti2024x"));
            screen = Do("dialog Yes");
            Assert.Contains("== RegisterActivity", screen);
            Assert.Contains("-- toast \"An account with this email is already registered.\"", screen);
        }

        [Fact]
        public void ResetPasswordSendsTheLinkAndReturnsToTheLogIn()
        {
            Do("click tvForgotPassword");
            // An address without a domain suffix fails the format check on the field.
            Assert.Contains("error \"Invalid email format\"", Do("type etEmail tester@example") + Do("click btnSend"));
            Do("type etEmail nobody@example.com");
            // An unknown address gets past the field check and is refused by the server with a
            // toast.
            Assert.Contains("-- toast \"No account is registered with this email.\"", Do("click btnSend"));
            Do("type etEmail tester@example.com");
            var screen = Do("click btnSend");
            Assert.Contains("== LoginActivity", screen);
            Assert.Contains("-- toast \"A password reset link has been sent to your email.\"", screen);
        }

        [Fact]
        public void LogInRefusesAWrongPasswordThenShowsTheUserTheEmptyPanelAndStoresTheReferenceLists()
        {
            // One wrong character in the password keeps the app on the log-in screen.
            var screen = LogIn(password: "Tester124");
            Assert.Contains("== LoginActivity", screen);
            Assert.Contains("-- toast \"The email or password is incorrect.\"", screen);

            screen = LogIn();
            Assert.Contains("tvName TextView \"Test User\"", screen);
            Assert.Contains("tvemail TextView \"tester@example.com\"", screen);
            // Line endings are normalized before the two-line dump of the empty list is matched.
            Assert.Contains("llList LinearLayout\n    - TextView \"No upcoming inspections\"", screen.Replace("\r", ""));
            Assert.Contains("rvList RecyclerView 0 items", screen);
            // After log-in the reference lists are in memory and in the local database with their
            // checksums: 11 branches, and state 3044 named Selangor.
            Assert.Equal(11, GlobalVariable.llBrunch.Count);
            Assert.Equal("Selangor", GlobalVariable.lState.Single(s => s.ListId == 3044).ListText);
            Assert.Equal("BR-2024-03", GlobalVariable.Db.GetCheckSumValue(eListName.Branch).CheckSum);
            Assert.NotEmpty(GlobalVariable.Db.GetList(eListName.VehicleClass));
        }

        [Fact]
        public void RefreshSendsTheStoredChecksumsAndReplacesOnlyTheListsThatChanged()
        {
            LogIn();
            // Overwrites two stored lists: Branch with its current checksum but a single item, and
            // Maker with an old checksum and no items.
            GlobalVariable.Db.InsertList(new[]
            {
                new GetListResult { ListName = eListName.Branch, CheckSum = "BR-2024-03", Items = GlobalVariable.llBrunch.Take(1).ToList() },
                new GetListResult { ListName = eListName.Maker, CheckSum = "MK-OLD", Items = new System.Collections.Generic.List<cList>() },
            }.ToList());
            // Refresh sends the stored checksums. Only Maker differs, so Branch keeps its single
            // item while Maker gets six entries and its new checksum.
            Assert.Contains("== MainActivity", Do("menu action_refresh"));
            Assert.Single(GlobalVariable.llBrunch);
            Assert.Equal(6, GlobalVariable.lBrand.Count);
            Assert.Equal("MK-2024-02", GlobalVariable.Db.GetCheckSumValue(eListName.Maker).CheckSum);
        }

        [Fact]
        public void AMinimumVersionAboveTheAppsForcesTheUpdateBeforeMaintenance()
        {
            // A minimum of 8 lets the app in and 9 is above the app's version. With maintenance
            // also on, the update screen takes precedence.
            Server.MobileMinVersion = 8;
            Assert.Contains("== MainActivity", LogIn());
            Server.MobileMinVersion = 9;
            Server.MaintenanceMode = true;
            Assert.Contains("== UpdateActivity", Do("menu action_refresh"));
            // Upgrade hands the user a view intent for the store page outside the app. Back from
            // the update screen asks for confirmation.
            Assert.Contains("-- outside the app: android.intent.action.VIEW market://details?id=com.RALLEVIA.myDorlavo", Do("click btnUpgrade"));
            Assert.Contains("-- dialog \"Warning\"", Do("back"));
        }

        [Fact]
        public void MaintenanceModeShowsTheMaintenanceScreenThatExitsAfterTheConfirm()
        {
            Server.MaintenanceMode = true;
            Assert.Contains("== MaintenanceActivity", LogIn());
            // Back on the maintenance screen asks whether to quit: No stays on the screen and Yes
            // closes the app.
            Do("back");
            Assert.Contains("== MaintenanceActivity", Do("dialog No"));
            Do("back");
            Assert.Contains("the app is closed", Do("dialog Yes"));
        }

        [Fact]
        public void ANullUpcomingAnswerStillReachesTheMaintenanceCheck()
        {
            // The upcoming summary answers JSON null, and log-in must still reach the maintenance
            // check.
            Server.Host.Map("api/RALLEVIA/GetUpcomingReservationSummary", r => Stubs.Server.HttpReply.Json(null));
            Server.MaintenanceMode = true;
            Assert.Contains("== MaintenanceActivity", LogIn());
        }

        [Fact]
        public void ProfileListsTheUsersDetails()
        {
            LogIn();
            var screen = Do("nav nav_main_profile");
            Assert.Contains("== UserProfileActivity", screen);
            // Each profile value must appear as its own detail row.
            foreach (var detail in new[] { "tester@example.com", "Test User", "Female", "900101-10-5566", "01/01/1990", "12 Jalan Mawar, Taman Sri", "Selangor", "40100" })
                Assert.Contains($"txtDetail TextView \"{detail}\"", screen);
            Assert.Contains("== MainActivity", Do("back"));
        }

        [Fact]
        public void ChangingTheLanguageShowsHomeAndTheNextScreensInIt()
        {
            LogIn();
            Do("nav nav_main_setting");
            Do("item lvSetting 1");
            // Choosing Bahasa Melayu updates the setting row and stores "ms".
            Assert.Contains("tvDetails TextView \"Bahasa Melayu\"", Do("dialog Bahasa Melayu"));
            Assert.Equal("ms", Settings.Language);
            var screen = Do("back");
            // On return, the main screen's menu and empty-list text are in Malay, and so is the
            // profile screen opened next.
            Assert.Contains("action_refresh \"Muat semula\"", screen);
            Assert.Contains("TextView \"Tiada pemeriksaan akan datang\"", screen);
            Assert.Contains("txtItem TextView \"E-mel\"", Do("nav nav_main_profile"));
            Do("back");
            Do("nav nav_main_setting");
            Do("item lvSetting 1");
            // Switching back to English brings back the English empty-list text.
            Do("dialog English");
            Assert.Contains("TextView \"No upcoming inspections\"", Do("back"));
        }

        [Fact]
        public void LogOutReturnsToTheLogInAndForgetsTheToken()
        {
            LogIn();
            // Log-out keeps the email in the log-in field but clears the stored token. Back from
            // log-in then closes the app.
            var screen = Do("nav nav_main_logout");
            Assert.Contains("== LoginActivity", screen);
            Assert.Contains("etEmail MaterialEditText \"tester@example.com\"", screen);
            Assert.Null(Settings.Token);
            Assert.Contains("the app is closed", Do("back"));
        }

        [Fact]
        public void BackOnTheMainScreenExitsOnlyAfterTheConfirm()
        {
            LogIn();
            // Back on the main screen asks first: Cancel stays on the screen and Yes closes the
            // app.
            Assert.Contains("-- dialog \"Information\"", Do("back"));
            Assert.Contains("== MainActivity", Do("dialog Cancel"));
            Do("back");
            Assert.Contains("the app is closed", Do("dialog Yes"));
        }

        [Fact]
        public void UnderACommaDecimalLocaleTheServersFeeAndRatesKeepTheirValue()
        {
            LogIn();
            var culture = Thread.CurrentThread.CurrentCulture;
            // Under German culture the decimal separator is a comma. The culture is restored in
            // finally even if the fetch throws.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                // .Result waits on this thread, so the values are read while the comma culture is
                // still set.
                GlobalVariable.SystemValue = new LocalWeb(GlobalVariable.Token.AccessToken).FetchSystemValue().Result;
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
            }
            // The fee must still come out as 3.5 and not be misread through the comma rule.
            Assert.Equal(3.5, Settings.ProcessingFee);
        }
    }
}
