namespace SytaNia
{
    public class Resource
    {
        public class Color
        {
            public const int backColor = 0x7f020000;
            public const int categoryColor = 0x7f020001;
            public const int menusColor = 0x7f020002;
        }

        public class Id
        {
            public const int action_error_log = 0x7f030000;
            public const int landscapeModeSwitch = 0x7f030001;
            public const int settings_ContentFrame = 0x7f030002;
            public const int sliding_tabs = 0x7f030003;
            public const int viewpager = 0x7f030004;
        }

        public class Layout
        {
            public const int activitySettings = 0x7f040000;
            public const int fragmentGeneralSettings = 0x7f040001;
            public const int fragmentSetting = 0x7f040002;
        }

        public class Menu
        {
            public const int settings_menu = 0x7f050000;
        }

        public class String
        {
            public const int error_log = 0x7f060000;
            public const int external_device = 0x7f060001;
            public const int general = 0x7f060002;
            public const int landscape_mode = 0x7f060003;
        }
    }
}
