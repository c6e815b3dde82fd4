// Stand-in for MahApps.Metro's ProgressRing: a plain control, so that FileStore's XAML can place
// it. It draws nothing of its own.
using System.Windows.Controls;
using System.Windows.Markup;

[assembly: XmlnsDefinition("http://metro.mahapps.com/winfx/xaml/controls", "MahApps.Metro.Controls")]

namespace MahApps.Metro.Controls
{
    /// <summary>
    /// The busy ring placed by FileStore.BusyIndicator.
    /// </summary>
    public class ProgressRing : Control
    {
    }
}
