// Stand-in for the Android host's Support libraries.
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Support.V4.App;
using Android.Support.V4.View;
using Android.Support.V7.App;
using Android.Views;
using Java.Lang;

namespace Android.Support.V4.App
{
    public class Fragment
    {
        FragmentManager childFragmentManager;

        public AppCompatActivity Activity { get; internal set; }
        public string Tag { get; internal set; }
        public bool HasOptionsMenu { get; set; }
        public FragmentManager ChildFragmentManager => childFragmentManager ??= new FragmentManager(Activity);

        public virtual Android.Views.View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState) => null;
        public virtual void OnPause() { }
        public virtual void OnCreateOptionsMenu(IMenu menu, MenuInflater inflater) { }
        public virtual bool OnOptionsItemSelected(IMenuItem item) => false;
        public void StartActivity(Intent intent) => Activity.StartActivity(intent);
    }

    // Plays the transaction too: Replace takes effect at once.
    public class FragmentManager
    {
        readonly AppCompatActivity activity;
        internal readonly Dictionary<ViewGroup, Fragment> Shown = new();

        internal FragmentManager(AppCompatActivity activity) => this.activity = activity;
        public FragmentManager BeginTransaction() => this;
        public void Commit() { }
        public Fragment FindFragmentByTag(string tag) => Shown.Values.FirstOrDefault(fragment => fragment.Tag == tag);

        public void Replace(int containerViewId, Fragment fragment, string tag) => Show(activity.ContentView.FindViewById<ViewGroup>(containerViewId), fragment, tag);

        internal void Show(ViewGroup container, Fragment fragment, string tag)
        {
            Shown[container] = fragment;
            fragment.Activity = activity;
            fragment.Tag = tag;
            container.Children.Clear();
            var view = fragment.OnCreateView(new LayoutInflater(), container, null);
            if (view != null)
                container.Children.Add(view);
        }
    }

    public abstract class FragmentStatePagerAdapter
    {
        internal readonly FragmentManager FragmentManager;

        protected FragmentStatePagerAdapter(IntPtr javaReference, JniHandleOwnership transfer) { }
        protected FragmentStatePagerAdapter(FragmentManager fm) => FragmentManager = fm;
        public abstract Fragment GetItem(int position);
        public virtual ICharSequence GetPageTitleFormatted(int position) => null;
        public abstract int Count { get; }
    }
}

namespace Android.Support.V4.View
{
    public class ViewPager : ViewGroup
    {
        FragmentStatePagerAdapter adapter;

        public int CurrentItem { get; private set; }
        internal override string Shows => adapter.FragmentManager.Shown[this].GetType().Name;

        public FragmentStatePagerAdapter Adapter
        {
            get => adapter;
            set
            {
                adapter = value;
                Show(CurrentItem);
            }
        }

        /// <summary>
        /// Only the selected page's fragment is created. Android's ViewPager also keeps
        /// neighbouring pages created.
        /// </summary>
        internal void Show(int position)
        {
            CurrentItem = position;
            adapter.FragmentManager.Show(this, adapter.GetItem(position), null);
        }
    }
}

namespace Android.Support.V4.Content
{
    public static class ContextCompat
    {
        /// <summary>
        /// Six-digit colours get an FF alpha from the padding, but short forms such as #RGB are not
        /// expanded digit by digit as Android does.
        /// </summary>
        public static int GetColor(Context context, int id) => Convert.ToInt32(Host.Value(id).TrimStart('#').PadLeft(8, 'F'), 16);
    }
}

namespace Android.Support.Design.Widget
{
    public class TabLayout : View
    {
        public const int ModeScrollable = 0;
        public const int GravityCenter = 1;
        internal ViewPager Pager;

        public int TabMode { get; set; }
        public int TabGravity { get; set; }
        internal override string Shows => string.Join(" | ", Enumerable.Range(0, Pager.Adapter.Count).Select(Pager.Adapter.GetPageTitleFormatted));

        /// <summary>
        /// The colours are ignored in this stub. Android applies them to the tab labels.
        /// </summary>
        public void SetTabTextColors(Color normalColor, Color selectedColor) { }
        public void SetupWithViewPager(ViewPager viewPager) => Pager = viewPager;
    }
}

namespace Android.Support.V7.App
{
    public class AppCompatActivity : Activity
    {
        public AppCompatActivity() => SupportFragmentManager = new FragmentManager(this);
        public FragmentManager SupportFragmentManager { get; }
        public ActionBar SupportActionBar { get; } = new();
    }

    public class ActionBar
    {
        public float Elevation { get; set; }
    }
}
