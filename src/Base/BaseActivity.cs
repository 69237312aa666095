/*
 * Base activity that fixes each screen to landscape or portrait from a stored preference when the
 * activity is created. Resume and pause only defer to the platform.
 */
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Support.V7.App;
using SytaNia.Utils;
using LSRetail.Omni.Infrastructure.Data.SQLite.DB;

namespace SytaNia.Activities.Base
{
    public class BaseActivity : AppCompatActivity
    {
        protected override  void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            CheckPhoneOrientation();
        }

        public void CheckPhoneOrientation()
        {
            // When LandscapeModeOn was never stored, the fallback of false leaves the screen in
            // portrait.
            if (PreferenceUtils.GetBool(this, "LandscapeModeOn", false))
                RequestedOrientation = Android.Content.PM.ScreenOrientation.Landscape;
            else
                RequestedOrientation = Android.Content.PM.ScreenOrientation.Portrait;
        }
              
        protected override void OnResume()
        {
            base.OnResume();
        }

        protected override void OnPause()
        {
            base.OnPause();
        }
    }
}
