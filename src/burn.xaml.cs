/*
 * Shows the passed-in view model as its data context and closes from the close button or from
 * Escape.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;
using LightbarSetting.ViewModels;


namespace LightbarSetting
{
    /// <summary>
    /// burn.xaml 的互動邏輯
    /// </summary>
    public partial class BurnProgressBar : Window
    {
        public BurnProgressBar(object pVmObject)
        {
            InitializeComponent();
            MaxHeight = SystemParameters.MaximizedPrimaryScreenHeight;
            DataContext = pVmObject;
        }

        private void BtnClose_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void Window_KeyUp(object sender, KeyEventArgs e)
        {
            // Escape is honored only while the close button is enabled, so the key cannot close
            // the window when the button could not.
            if(e.Key == Key.Escape && btnClose.IsEnabled == true)
            {
                Close();
            }
        }
    }
}
