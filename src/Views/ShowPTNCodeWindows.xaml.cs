using System.Windows;

namespace LightbarSetting.Views
{
    /// <summary>
    /// Shows the ordering (PTN) code; the DataContext is the WireViewModel that opens it.
    /// </summary>
    public partial class ShowPTNCodeWindows : Window
    {
        public ShowPTNCodeWindows()
        {
            InitializeComponent();
        }
    }
}
