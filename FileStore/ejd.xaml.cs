/*
 * Code-behind for a WPF user control whose content is defined in XAML markup.
 */
using MahApps.Metro.Controls;
using System.Windows.Controls;

namespace FileStore
{
    public sealed partial class BusyIndicator : UserControl
    {
        public BusyIndicator()
        {
            // Without this call the markup content is never loaded.
            InitializeComponent();
        }
    }
}
