using System.Windows;

namespace LightbarSetting.Views
{
    /// <summary>
    /// Picks the report sections to export; the DataContext is the WireViewModel that opens it.
    /// </summary>
    public partial class ShowExportWindows : Window
    {
        public ShowExportWindows()
        {
            InitializeComponent();
        }
    }
}
