// Stand-in for the Android host.
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Views;

namespace Android.App
{
    public class ActivityAttribute : Attribute
    {
        public string Label { get; set; }
        public string Icon { get; set; }
        public bool MainLauncher { get; set; }
        public string TaskAffinity { get; set; }
        public ConfigChanges ConfigurationChanges { get; set; }
    }

    public class IntentFilterAttribute : Attribute
    {
        public IntentFilterAttribute(string[] actions) { }
        public string[] Categories { get; set; }
        public string DataScheme { get; set; }
    }

    public class Activity : Context
    {
        internal View ContentView;
        public Intent Intent { get; internal set; }
        public ScreenOrientation RequestedOrientation { get; set; }
        protected internal virtual void OnCreate(Bundle savedInstanceState) { }
        protected virtual void OnResume() { }
        protected virtual void OnPause() { }
        protected virtual void OnNewIntent(Intent intent) { }
        public virtual void OnBackPressed() => Finish();
        public void Finish() => Host.Stack.Remove(this);
        public void SetContentView(int layoutResID) => ContentView = Host.Inflate(layoutResID);
        public void SetContentView(View view) => ContentView = view;
    }
}

namespace Android.Content
{
    public class Context
    {
        public string GetString(int resId) => Host.Value(resId);
        public void StartActivity(Intent intent) => Host.Start(intent);
    }

    [Flags]
    public enum ActivityFlags { ClearTop = 0x4000000, SingleTop = 0x20000000 }

    public class Intent
    {
        internal Type Component;
        public string DataString { get; internal set; }
        public Intent() { }
        public Intent(Intent original) => (Component, DataString) = (original.Component, original.DataString);

        public void SetClass(Context packageContext, Type type) => Component = type;
        /// <summary>
        /// Flags are dropped in this stub. On Android, ClearTop and SingleTop change whether a new
        /// activity is created or an existing one receives OnNewIntent.
        /// </summary>
        public void AddFlags(ActivityFlags flags) { }
    }
}

namespace Android.Content.PM
{
    [Flags]
    public enum ConfigChanges { Orientation = 0x80, ScreenSize = 0x400 }

    public enum ScreenOrientation { Landscape, Portrait }
}

namespace Android.OS
{
    public class Bundle { }
}

namespace Android.Preferences
{
    public static class PreferenceManager
    {
        internal static SharedPreferences Preferences;
        public static SharedPreferences GetDefaultSharedPreferences(Context context) => Preferences;
    }

    public class SharedPreferences : Dictionary<string, bool>
    {
        public bool GetBoolean(string key, bool defValue) => this.GetValueOrDefault(key, defValue);
        /// <summary>
        /// Edit hands back the store itself, so each PutBoolean is visible at once. On Android,
        /// editor changes show only after Apply or Commit.
        /// </summary>
        public SharedPreferences Edit() => this;
        public void Apply() { }

        public SharedPreferences PutBoolean(string key, bool value)
        {
            this[key] = value;
            return this;
        }
    }
}

namespace Android.Runtime
{
    public enum JniHandleOwnership { DoNotTransfer }
}

namespace Java.Lang
{
    public interface ICharSequence { }

    public class String : ICharSequence
    {
        readonly string value;
        public String(string value) => this.value = value;
        public override string ToString() => value;
    }
}

namespace Android.Views
{
    public class View
    {
        internal readonly List<View> Children = new();
        public int Id { get; set; }
        public event EventHandler Click;
        internal virtual string Shows => null;
        internal IEnumerable<View> Tree() => Children.SelectMany(child => child.Tree()).Prepend(this);
        public T FindViewById<T>(int id) where T : View => (T)Tree().FirstOrDefault(view => view.Id == id);
        /// <summary>
        /// Does nothing in this stub. Android sets the view's background drawable.
        /// </summary>
        public void SetBackgroundResource(int resid) { }

        internal virtual void PerformClick() => Click?.Invoke(this, EventArgs.Empty);
    }

    public class ViewGroup : View { }

    public class LayoutInflater
    {
        public View Inflate(int resource, ViewGroup root, bool attachToRoot) => Host.Inflate(resource);
    }

    public interface IMenu { }

    public interface IMenuItem
    {
        int ItemId { get; }
    }

    record MenuItem(int ItemId) : IMenuItem;

    public class MenuInflater
    {
        public void Inflate(int menuRes, IMenu menu) { }
    }
}

namespace Android.Widget
{
    public class FrameLayout : ViewGroup { }

    public class LinearLayout : ViewGroup { }

    public class TextView : View
    {
        internal TextView() { }
        public TextView(Context context) { }
        public string Text { get; set; }
        internal override string Shows => Text;
    }

    public class Switch : TextView
    {
        public bool Checked { get; set; }
        internal override string Shows => Text + (Checked ? " on" : " off");

        internal override void PerformClick()
        {
            Checked = !Checked;
            base.PerformClick();
        }
    }
}

namespace Android.Webkit
{
    public class WebView : View
    {
        string url;
        public WebView(Context context) { }
        internal override string Shows => url;
        public void LoadUrl(string url) => this.url = url;
    }
}

namespace Android.Graphics
{
    public struct Color
    {
        public Color(int color) { }
    }
}
