using System.Windows;

namespace PK10.Main
{
    /// <summary>
    /// The program starts at Login, which opens MainWindow once the user is in.
    /// </summary>
    public partial class App : Application
    {
    }
}
