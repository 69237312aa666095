/*
 * Shows every row of the default database's log table as plain text in one TextView, read once
 * when the activity is created.
 */
using Android.App;
using Android.OS;
using Android.Widget;
using LSRetail.Omni.Infrastructure.Data.SQLite.DB;
using SytaNia.Activities.Base;

namespace SytaNia.Activities.ErrorLog
{
    [Activity]
    public class ErrorLogActivity : BaseActivity
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(new TextView(this) { Text = DB.GetLog() });
        }
    }
}
