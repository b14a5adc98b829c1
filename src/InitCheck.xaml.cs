/*
 * Defines a dialog window that closes from its close button, or from Escape only while that button
 * is enabled. Each closing constructs a new Step01 with false and keeps no reference to it.
 */
using System.ComponentModel;
using System.Windows;
using System.Windows.Interop;
using System.Windows.Threading;
using Microsoft.Win32;
using System.Windows.Input;

namespace LightbarSetting
{
    /// <summary>
    /// InitCheck.xaml の相互作用ロジック
    /// </summary>
    public partial class InitCheck : Window
    {
        public InitCheck()
        {
            InitializeComponent();
            // Caps the window height at the primary screen's maximized height, so it cannot grow
            // past that work area.
            this.MaxHeight = SystemParameters.MaximizedPrimaryScreenHeight;
        }

        private void BtnClose_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        private void Window_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape && btnClose.IsEnabled == true)
            {
                this.Close();
            }

        }

        private void Window_Closing(object sender, CancelEventArgs e)
        {

            new Step01(false);

        }
    }
}
