using System.Windows;
using System.Windows.Controls;

namespace SmartProtocol4_0
{
    public partial class HelpWindow : Window
    {
        string connect,
            fetch,
            organize,
            save,
            menus,
            keyshorts;

        internal ListBoxItem ConnectToDevice;
        internal ListBoxItem GetDataDevice;
        internal ListBoxItem OrganizeValues;
        internal ListBoxItem ExportData;
        internal ListBoxItem MenuItems;
        internal ListBoxItem KeyboardShorts;
        internal WebBrowser Connect;
        internal WebBrowser Fetch;
        internal WebBrowser Organize;
        internal WebBrowser Save;
        internal WebBrowser Menus;
        internal WebBrowser KeyShorts;

        public HelpWindow()
        {
            // InitializeComponent must come first so the WebBrowser fields are assigned before
            // FillHelp uses them.
            InitializeComponent();

            // LoadContents must run before FillHelp, because FillHelp reads the help strings that
            // LoadContents is expected to set.
            LoadContents();
            FillHelp();
        }

        /// <summary>
        /// Each page's HTML string is shown in its own WebBrowser.
        /// </summary>
        void FillHelp()
        {
            Connect.NavigateToString(connect);
            Fetch.NavigateToString(fetch);
            Organize.NavigateToString(organize);
            Save.NavigateToString(save);
            Menus.NavigateToString(menus);
            KeyShorts.NavigateToString(keyshorts);
        }
    }
}
