/*
 * Settings fragment that shows two tabbed pages, general settings and external devices, in a
 * ViewPager fed by a nested pager adapter. The adapter creates each page fragment once and keeps
 * references to them. That lets back presses forwarded from the activity reach the general page
 * through GoBack. An options menu adds an entry that opens the error log activity.
 */
using System;

using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Support.Design.Widget;
using Android.Support.V4.App;
using Android.Support.V4.Content;
using Android.Support.V4.View;
using Android.Views;
using Android.Widget;
using SytaNia.Activities.Base;
using Newtonsoft.Json;
using SytaNia.Activities.ErrorLog;
using SytaNia.Utils;

namespace SytaNia.Activities.Settings
{
    public class SettingsFragment : Android.Support.V4.App.Fragment
    {
        private ViewPager viewpager;
        private TabLayout tabLayout;
        private SettingsPagerAdapter adapter;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // The view is inflated with a null parent, so layout params from the container are not
            // applied to the root view.
            View view = inflater.Inflate(Resource.Layout.fragmentSetting, null, false);
            // Without this flag, OnCreateOptionsMenu is not called for this fragment.
            HasOptionsMenu = true;

            viewpager = view.FindViewById<ViewPager>(Resource.Id.viewpager);
            // ChildFragmentManager is used because the page fragments are nested inside this
            // fragment.
            adapter = new SettingsPagerAdapter(Activity, ChildFragmentManager);

            viewpager.Adapter = adapter;

            tabLayout = view.FindViewById<TabLayout>(Resource.Id.sliding_tabs);
            // SetupWithViewPager builds the tabs from the adapter's page titles and keeps tab
            // selection and page swipes in step.
            tabLayout.SetupWithViewPager(viewpager);
            tabLayout.SetBackgroundResource(Resource.Color.backColor);
            // The first colour is for unselected tab text and the second is for the selected tab.
            tabLayout.SetTabTextColors(new Android.Graphics.Color(ContextCompat.GetColor(Activity, Resource.Color.menusColor)),new Android.Graphics.Color(ContextCompat.GetColor(Activity, Resource.Color.categoryColor)));
            tabLayout.TabMode = TabLayout.ModeScrollable;
            tabLayout.TabGravity = TabLayout.GravityCenter;

            return view;            
        }

        public override void OnPause()
        {
            base.OnPause();
        }

        /// <summary>
        /// Called from the activity's back press. If the adapter has not yet created the general
        /// page, the whole activity finishes instead.
        /// </summary>
        public void GoBack()
        {
            if (adapter.GeneralSettingsFragment != null)
            {            
                adapter.GeneralSettingsFragment.GoBack();
            }
            else
            {            
                Activity.Finish();
            }
        }

        public override void OnCreateOptionsMenu(IMenu menu, MenuInflater inflater)
        {
            inflater.Inflate(Resource.Menu.settings_menu, menu);

            base.OnCreateOptionsMenu(menu, inflater);
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            var id = item.ItemId;

            if (id == Resource.Id.action_error_log) 
            {
                // Opens the error log screen. Every item, including this one, still goes on to the
                // base handler, whose result is returned.
                var intent = new Intent();
                intent.SetClass(Activity,typeof(ErrorLogActivity));
                StartActivity(intent);
            }
            
            return base.OnOptionsItemSelected(item);
        }

        #region Classes

        /// <summary>
        /// FragmentStatePagerAdapter can drop pages that are off screen and ask for them again
        /// through GetItem. The cached references are handed back then, instead of new instances.
        /// </summary>
        private class SettingsPagerAdapter : FragmentStatePagerAdapter
        {
            private readonly Context context;

            public GeneralSettingsFragment GeneralSettingsFragment { get; private set; }
            public ExternalAccessorySettingsFragment ExternalAccessorySettingsFragment { get; private set; }

            /// <summary>
            /// JNI constructor used by the runtime when it wraps an existing Java object. In that
            /// case context stays null.
            /// </summary>
            public SettingsPagerAdapter(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
            {
            }

            public SettingsPagerAdapter(Context context, Android.Support.V4.App.FragmentManager fm) : base(fm)
            {
                this.context = context;
            }

            /// <summary>
            /// Position 0 maps to the general page and every other position maps to the external
            /// accessory page. Count must stay in step with this mapping.
            /// </summary>
            public override Android.Support.V4.App.Fragment GetItem(int position)
            {                              
                if (position == 0)
                {
                    if (GeneralSettingsFragment == null)
                        GeneralSettingsFragment = new GeneralSettingsFragment();

                    return GeneralSettingsFragment;
                }                
                else
                {
                    if (ExternalAccessorySettingsFragment == null)
                        ExternalAccessorySettingsFragment = new ExternalAccessorySettingsFragment();

                    return ExternalAccessorySettingsFragment;
                }
            }
            
            public override Java.Lang.ICharSequence GetPageTitleFormatted(int position)
            {
                // The titles follow the same split as GetItem: position 0 is general and any other
                // position is external device.
                if (position == 0)       
                    return new Java.Lang.String(context.GetString(Resource.String.general));            
                else                
                    return new Java.Lang.String(context.GetString(Resource.String.external_device));
            }

            public override int Count
            {
                get
                {
                    // There are two pages, matching positions 0 and 1 in GetItem and
                    // GetPageTitleFormatted.
                    return 2;
                }
            }
        }


        #endregion
    }
}
