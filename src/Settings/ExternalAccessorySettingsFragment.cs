/*
 * Adds nothing to the base fragment, so it shows only what the inherited behaviour gives.
 */
namespace SytaNia.Activities.Settings
{
    public class ExternalAccessorySettingsFragment : Android.Support.V4.App.Fragment
    {
    }
}
