// Stand-in for the Android host.
using System.Reflection;
using System.Xml.Linq;
using Android.App;
using Android.Content;
using Android.Preferences;
using Android.Support.Design.Widget;
using Android.Support.V7.App;
using Android.Views;
using Android.Widget;

namespace Android
{
    public static class Host
    {
        static readonly XNamespace AndroidXml = "http://schemas.android.com/apk/res/android";
        static readonly string ResourceFolder = Path.Combine(AppContext.BaseDirectory, "Resources");
        internal static readonly List<Activity> Stack = new();
        static Type resourceClass;
        static Dictionary<int, string> names;
        static Dictionary<string, string> values;

        public static bool Running => Stack.Count > 0;

        static Activity Top => Stack[^1];

        static IEnumerable<View> Views => Top.ContentView.Tree();

        public static string Launch(Type resource)
        {
            resourceClass = resource;
            names = resource.GetNestedTypes().SelectMany(type => type.GetFields()).ToDictionary(field => (int)field.GetValue(null), field => field.Name);
            values = Directory.GetFiles(Path.Combine(ResourceFolder, "values")).SelectMany(file => XDocument.Load(file).Root.Elements()).ToDictionary(element => (string)element.Attribute("name"), element => element.Value);
            PreferenceManager.Preferences = new SharedPreferences();
            Stack.Clear();
            Start(new Intent { Component = resource.Assembly.GetTypes().First(type => type.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true) });
            return Screen();
        }

        public static string Run(string command)
        {
            string[] words = (command + " ").Split(' ', 2);
            string argument = words[1].Trim();
            int? id = IdNamed(argument);
            var view = Views.FirstOrDefault(candidate => candidate.Id == id);
            var tabs = Views.OfType<TabLayout>().FirstOrDefault();
            switch (words[0])
            {
                case "back":
                    Top.OnBackPressed();
                    break;
                case "menu" when id != null:
                    foreach (var fragment in ((AppCompatActivity)Top).SupportFragmentManager.Shown.Values.Where(f => f.HasOptionsMenu))
                        fragment.OnOptionsItemSelected(new MenuItem(id.Value));
                    break;
                case "tab" when int.TryParse(argument, out int position) && position >= 0 && position < tabs?.Pager.Adapter.Count:
                    tabs.Pager.Show(position);
                    break;
                case "tap" when view != null:
                    view.PerformClick();
                    break;
                case "view":
                    return Start(new Intent { DataString = argument }) ?? Screen();
                default:
                    return "unknown: " + command;
            }
            return Screen();
        }

        internal static string Start(Intent intent)
        {
            // Only the scheme before the first colon is compared, case-sensitively. Android also
            // checks the filter's actions and categories.
            Type type = intent.Component ?? resourceClass.Assembly.GetTypes().FirstOrDefault(candidate => candidate.GetCustomAttributes<IntentFilterAttribute>().Any(filter => filter.DataScheme == intent.DataString.Split(':')[0]));
            if (type == null)
                return "no activity opens " + intent.DataString;
            var activity = (Activity)Activator.CreateInstance(type);
            activity.Intent = intent;
            Stack.Add(activity);
            // Only OnCreate runs here. Android would also call OnStart and OnResume, and pause the
            // activity below.
            activity.OnCreate(null);
            return null;
        }

        static string Screen()
        {
            if (!Running)
                return "closed";
            var lines = Views.Select(view => $"{names.GetValueOrDefault(view.Id)} {view.Shows}".Trim()).Where(line => line != "");
            return string.Join("\n", lines.Prepend(Top.GetType().Name + " " + Top.RequestedOrientation));
        }

        static int? IdNamed(string name) => (int?)resourceClass.GetNestedType("Id").GetField(name)?.GetValue(null);

        internal static string Value(int id) => values[names[id]];

        internal static View Inflate(int layout) => Inflate(XDocument.Load(Path.Combine(ResourceFolder, "layout", names[layout] + ".xml")).Root);

        static View Inflate(XElement element)
        {
            string name = element.Name.LocalName;
            var view = (View)Activator.CreateInstance(typeof(Host).Assembly.GetType(name.Contains('.') ? name : "Android.Widget." + name, true, true));
            if (element.Attribute(AndroidXml + "id") is XAttribute id)
                view.Id = IdNamed(id.Value.Split('/')[1]).Value;
            if (view is TextView textView && element.Attribute(AndroidXml + "text")?.Value is string text)
                textView.Text = text.StartsWith("@string/") ? values[text.Substring(8)] : text;
            view.Children.AddRange(element.Elements().Select(Inflate));
            return view;
        }
    }
}
