/*
 * Gives each help text in one of two languages, chosen by the LanguageCz setting at the moment the
 * text is read. Each property holds no state of its own: its getter checks
 * Settings.Default.LanguageCz on every access and returns the matching member of HelpCz or HelpEn.
 * So a change to the setting affects the next read, and a new help entry needs a member in both of
 * those classes.
 */
using SmartProtocol4_0.Properties;

namespace SmartProtocol4_0.Properties
{
    static class Help
    {
        public static string _ConnectToDevice
        {
            get
            {
                // The same check-then-pick pattern repeats in every getter below.
                return Settings.Default.LanguageCz ? HelpCz._ConnectToDevice : HelpEn._ConnectToDevice;
            }
        }
        public static string _ExportData
        {
            get
            {
                return Settings.Default.LanguageCz ? HelpCz._ExportData : HelpEn._ExportData;
            }
        }
        public static string _GetDataDevice
        {
            get
            {
                return Settings.Default.LanguageCz ? HelpCz._GetDataDevice : HelpEn._GetDataDevice;
            }
        }
        public static string _OrganizeValues
        {
            get
            {
                return Settings.Default.LanguageCz ? HelpCz._OrganizeValues : HelpEn._OrganizeValues;
            }
        }
        public static string _KeyboardShorts
        {
            get
            {
                return Settings.Default.LanguageCz ? HelpCz._KeyboardShorts : HelpEn._KeyboardShorts;
            }
        }
        public static string _topics
        {
            get
            {
                return Settings.Default.LanguageCz ? HelpCz._topics : HelpEn._topics;
            }
        }
        public static string _Menus
        {
            get
            {
                return Settings.Default.LanguageCz ? HelpCz._Menus : HelpEn._Menus;
            }
        }
    }
}
