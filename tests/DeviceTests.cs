/*
 * Drives the stub Android host through scripted commands and checks the transcript of screens it
 * prints. Each case points HOME at a fresh folder, launches once, and inserts two log rows into
 * the default database. It then launches again and runs the semicolon-separated commands,
 * appending each prompt, command and resulting screen. The expected fragments must appear in that
 * transcript in the given order.
 */
using Android;
using SQLite;
using SytaNia.Utils;
using Xunit;

namespace SytaNia.Tests
{
    public class DeviceTests
    {
        /// <summary>
        /// With a number appended, this becomes a view URI whose scheme is everything before the
        /// colon.
        /// </summary>
        const string Redirect = "LSOmni.AppShell.LSPayPisResponseActivity:";

        /// <summary>
        /// In the last case, two views stack two WebViewActivity screens and two backs return to
        /// SettingsActivity. The lowercase scheme then finds no activity, because scheme matching
        /// is case-sensitive.
        /// </summary>
        [Theory]
        [InlineData("tab 1;tab 0;tab 7", "General | External device", "viewpager ExternalAccessorySettingsFragment\n>", "viewpager GeneralSettingsFragment", "unknown")]
        [InlineData("tap landscapeModeSwitch;menu action_error_log;back;tap landscapeModeSwitch", "Activity Portrait", "Activity Landscape", "mode on", "ErrorLogActivity Landscape", "Activity Landscape", "Activity Portrait", "mode off")]
        [InlineData("back", "closed")]
        [InlineData("menu action_error_log;back", "ErrorLogActivity Portrait\n2026-02 2 3 new\n2026-01 1 2 old\n>", "SettingsActivity")]
        [InlineData("view " + Redirect + "1;view " + Redirect + "2;back;back;view lsomni.appshell.lspaypisresponseactivity:3", "WebViewActivity Portrait\n" + Redirect + "1\n>", ":2\n>", ":1\n>", "SettingsActivity", "no activity")]
        public void DeviceCommandsDoTheJob(string commands, params string[] expected)
        {
            // A fresh HOME per run gives each case its own database and so a known log.
            string home = Directory.CreateTempSubdirectory().FullName;
            Environment.SetEnvironmentVariable("HOME", home);
            Host.Launch(typeof(Resource));
            using (var database = new SQLiteConnection(home + "/Documents/SytaNia.db"))
                database.Execute("INSERT INTO LOGTABLE (LOGLEVEL, LOGTYPE, MESSAGE, CREATEDATE) VALUES (1, 2, ?, ?), (2, 3, ?, ?)", "old", "2026-01", "new", "2026-02");

            string transcript = Host.Launch(typeof(Resource));
            // Launch installs empty preferences, so this proves the second launch itself stored
            // SettingsOpened as true.
            Assert.True(PreferenceUtils.GetBool(null, "SettingsOpened", false));
            foreach (string command in commands.Split(';'))
                transcript += $"\n> {command}\n{Host.Run(command)}";
            // Each fragment is escaped and joined with .*, and (?s) lets that span newlines, so
            // fragments must occur in order with anything between. The appended > lets a fragment
            // end at the next prompt, as the error log case does after "old".
            Assert.Matches("(?s)" + string.Join(".*", expected.Select(System.Text.RegularExpressions.Regex.Escape)), transcript + "\n>");
        }
    }
}
