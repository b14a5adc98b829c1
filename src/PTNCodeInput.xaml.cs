/*
 * Defines a window that shows itself as soon as it is constructed. When it closes, it deletes the
 * ~TempImage folder under the current directory and then ends the whole process with exit code 0.
 */
using System;
using System.Windows;
using System.IO;

namespace LightbarSetting
{
    /// <summary>
    /// PTNCodeInput.xaml の相互作用ロジック
    /// </summary>
    public partial class PTNCodeInput : Window
    {
        public PTNCodeInput()
        {
            InitializeComponent();
            this.Show();
        }

        private void Window_Closed(object sender, EventArgs e)
        {
            // A failed delete is ignored, and the finally block still exits, so closing this
            // window always terminates the application.
            try
            {
                // ~TempImageフォルダ削除
                Directory.Delete(Directory.GetCurrentDirectory() + @"\~TempImage\", true);
            }
            catch (Exception)       // Folder not FOUND...
            {
            }
            finally
            {
                // Applicationを終了させる
                System.Environment.Exit(0);
            }
        }
    }
}
