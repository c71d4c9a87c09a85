using System.Windows;

namespace RalriTix
{
    public partial class App : Application
    {
    }
}
