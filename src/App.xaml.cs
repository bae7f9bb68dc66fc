using System.Windows;

namespace SmartProtocol4_0
{
    public partial class App : Application
    {
    }
}
