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

        public HelpWindow()
        {
            // InitializeComponent must come first so the WebBrowser fields are assigned before
            // FillHelp uses them.
            InitializeComponent();

            // LoadContents must run before FillHelp, because FillHelp reads the help strings that
            // LoadContents sets.
            LoadContents();
            FillHelp();
        }

        /// <summary>
        /// Takes the help pages and the topic captions, one a line, in the language set now.
        /// </summary>
        void LoadContents()
        {
            connect = Properties.Help._ConnectToDevice;
            fetch = Properties.Help._GetDataDevice;
            organize = Properties.Help._OrganizeValues;
            save = Properties.Help._ExportData;
            menus = Properties.Help._Menus;
            keyshorts = Properties.Help._KeyboardShorts;

            string[] topics = Properties.Help._topics.Split('\n');
            ConnectToDevice.Content = topics[0].Trim();
            GetDataDevice.Content = topics[1].Trim();
            OrganizeValues.Content = topics[2].Trim();
            ExportData.Content = topics[3].Trim();
            MenuItems.Content = topics[4].Trim();
            KeyboardShorts.Content = topics[5].Trim();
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
