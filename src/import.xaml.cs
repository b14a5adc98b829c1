/*
 * Runs an import through its own vmImport, started as soon as the window is built, and keeps the
 * view model's HexData for the caller once the window closes. A details button toggles between a
 * compact 155-high layout and a 300-high one that shows the error text.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using LightbarSetting.ViewModels;

namespace LightbarSetting
{
    /// <summary>
    /// Import.xaml 的互動邏輯
    /// </summary>
    public partial class Import : Window
    {
        int iStepOtherRun = 0;
        bool bShowDetail = false;

        public vmImport vmImport;
        public List<string> HexData { get; internal set; }

        public Import(int pStepOtherRun)
        {            
            InitializeComponent();
            MaxHeight = SystemParameters.MaximizedPrimaryScreenHeight;
            vmImport = new vmImport();
            DataContext = vmImport;
            iStepOtherRun = pStepOtherRun;
            HideDetail();
            vmImport.ImportStart();
        }

        private void Window_Closed(object sender, EventArgs e)
        {
            // Copied on close so the owner can read the result from the window after it is shut,
            // without reaching into the view model.
            HexData = vmImport.HexData;
        }

        private void BtnClose_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void BtnShowDetail_Click(object sender, RoutedEventArgs e)
        {
            if (bShowDetail == false)
                ShowDetail();
            else
                HideDetail();

            // Flipped after the layout change, so false means the compact view is showing.
            bShowDetail = !bShowDetail;
        }

        private void HideDetail()
        {
            RectW.Height = 155;
            txtErrorMsg.Visibility = Visibility.Hidden;
            btnShowDetail.Content = "View Details";
        }

        private void ShowDetail()
        {
            RectW.Height = 300;
            txtErrorMsg.Visibility = Visibility.Visible;
            btnShowDetail.Content = "Hide Details";
        }
    }
}
