/*
 * Shows a single switch for the landscape-mode preference, inflated from the general settings
 * layout and preset from the stored value. Each click saves the new state and asks the hosting
 * activity to reapply its orientation.
 */
using Android.OS;
using Android.Views;
using Android.Widget;
using SytaNia.Activities.Base;
using SytaNia.Utils;

namespace SytaNia.Activities.Settings
{
    public class GeneralSettingsFragment : Android.Support.V4.App.Fragment
    {
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // The layout's root element must itself be a Switch, or this cast throws.
            var landscapeSwitch = (Switch)inflater.Inflate(Resource.Layout.fragmentGeneralSettings, null, false);
            landscapeSwitch.Checked = PreferenceUtils.GetBool(Activity, "LandscapeModeOn", false);
            landscapeSwitch.Click += (sender, e) =>
            {
                // The click handler runs after the switch has toggled, so Checked already holds
                // the new state. The cast requires the host to be a BaseActivity.
                PreferenceUtils.SetBool(Activity, "LandscapeModeOn", landscapeSwitch.Checked);
                ((BaseActivity)Activity).CheckPhoneOrientation();
            };
            return landscapeSwitch;
        }

        public void GoBack()
        {
            // Closes the whole hosting activity, not just this fragment.
            Activity.Finish();
        }
    }
}
