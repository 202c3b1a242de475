using System.Windows;

namespace PK10
{
    /// <summary>
    /// The program starts at LoginWindow, the window every logout and lost connection returns to.
    /// </summary>
    public partial class App : Application
    {
    }
}
