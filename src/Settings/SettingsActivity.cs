/*
 * Launcher activity for the settings screens. It records that settings were opened, makes sure the
 * log table exists in the local SQLite database, and hosts one SettingsFragment under a fixed tag.
 * Back presses find that fragment by the same tag, so the fragment can step back through its own
 * pages before the activity closes.
 */
using System;
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Support.V4.App;
using Android.Support.Design.Widget;
using Android.Support.V4.View;
using Android.Views;
using Android.Widget;
using SytaNia.Activities.Base;
using SytaNia.Utils;
using SytaNia.Activities.ErrorLog;
using LSRetail.Omni.Infrastructure.Data.SQLite.DB;

namespace SytaNia.Activities.Settings
{
    [Activity(ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.ScreenSize, Label = "LS Central Settings", Icon = "@drawable/ic_LSCentralSettingsLogo", MainLauncher = true, TaskAffinity = "AppShell.Activities.SettingsActivity")]
    public class SettingsActivity : BaseActivity
    {
        const string SettingsFragmentTag = "SettingsFragmentTag";
        protected override void OnCreate(Bundle bundle)
        {
            PreferenceUtils.SetBool(this, "SettingsOpened", true);
            base.OnCreate(bundle);
            // IF NOT EXISTS lets this statement run on every creation without failing once the
            // table exists. Each inserted row gets an autoincremented ID and a CREATEDATE that
            // defaults to local time.
            DB.CreateTables("","CREATE TABLE IF NOT EXISTS LOGTABLE(\r\n" +
                                                "                                                ID\tinteger PRIMARY KEY AUTOINCREMENT NOT NULL,\r\n" +
	                                            "\t                                            LOGLEVEL\tsmallint NOT NULL,\r\n" +
	                                            "\t                                            LOGTYPE\tsmallint NOT NULL,\r\n" +
	                                            "\t                                            MESSAGE\tnvarchar(2000) NULL COLLATE NOCASE,\r\n" +
	                                            "\t                                            STACKTRACE\tnvarchar(2000) NULL COLLATE NOCASE,\r\n" +
	                                            "\t                                            CREATEDATE\tdatetime NOT NULL DEFAULT (datetime('now', 'localtime')));");

            SetContentView(Resource.Layout.activitySettings);
            // A null bundle means a fresh start. After recreation the fragment manager restores
            // the tagged fragment itself, and replacing it again would throw away the restored
            // instance.
            if (bundle == null)
            {
                var transaction = SupportFragmentManager.BeginTransaction();
                transaction.Replace(Resource.Id.settings_ContentFrame, new SettingsFragment(), SettingsFragmentTag);
                transaction.Commit();                
            }
            // The action bar is absent when the theme has none, so elevation is only cleared when
            // it exists.
            if (SupportActionBar != null)
            {
                SupportActionBar.Elevation = 0;
            }
        }
        public override void OnBackPressed()
        {
            // The tag must match the one used in OnCreate. If no SettingsFragment is found, the
            // activity just finishes.
            var settingsFragment = SupportFragmentManager.FindFragmentByTag(SettingsFragmentTag);
            if (settingsFragment is SettingsFragment fragment)
            {
                fragment.GoBack();
                return;
            }
            else
            {
                base.Finish();
            }            
        }       
    }
}
