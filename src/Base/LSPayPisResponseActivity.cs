/*
 * Receives VIEW intents whose data scheme matches the filter and hands the same intent on to
 * WebViewActivity, then finishes itself.
 */
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Webkit;
using SytaNia.Activities.Base;

namespace SytaNia.Activities.Base
{
    [Activity(Label = "")]
    [IntentFilter(new[] {"android.intent.action.VIEW"},
        Categories = new[] {"android.intent.category.DEFAULT"},
        DataScheme = "LSOmni.AppShell.LSPayPisResponseActivity")]
    public class LSPayPisResponseActivity : WebViewActivity
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            // Copying the incoming intent keeps its data and extras. ClearTop with SingleTop makes
            // an existing WebViewActivity in the task receive the intent through OnNewIntent
            // instead of a new instance being started.
            var redirectIntent = new Intent(Intent);
            redirectIntent.SetClass(this, typeof(WebViewActivity));
            redirectIntent.AddFlags(ActivityFlags.ClearTop);
            redirectIntent.AddFlags(ActivityFlags.SingleTop);
            StartActivity(redirectIntent);
            Finish();
        }
    }
}
