/*
 * Reads and writes single boolean values in the app's default shared preferences, keyed by name.
 */
using Android.Content;
using Android.Preferences;

namespace SytaNia.Utils
{
    public static class PreferenceUtils
    {
        public static bool GetBool(Context context, string key, bool defaultValue)
        {
            return PreferenceManager.GetDefaultSharedPreferences(context).GetBoolean(key, defaultValue);
        }

        public static void SetBool(Context context, string key, bool value)
        {
            // Apply makes the value readable at once, but it may reach storage only later.
            PreferenceManager.GetDefaultSharedPreferences(context).Edit().PutBoolean(key, value).Apply();
        }
    }
}
