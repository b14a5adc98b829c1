using System.Windows;
using System.Windows.Controls;
using LightbarSetting.Models;
using LightbarSetting.ViewModels;

namespace LightbarSetting
{
    /// <summary>
    /// Step 1: choose the bar (series, length, type, cable exit), then open the wire screen.
    /// </summary>
    public partial class Step01 : Window
    {
        /// <summary>
        /// Constructing the window also displays it. The flag's meaning is not known and nothing
        /// uses it.
        /// </summary>
        public Step01(bool flag)
        {
            InitializeComponent();
            cbCable.ItemsSource = new DefaultCableModel().GetDefaultCableData();
            cbCable.SelectedIndex = 0;
            cbSeries.ItemsSource = new SeriesModel().GetSeriesData();
            cbSeries.SelectedIndex = 0;
            this.Show();
        }

        /// <summary>
        /// The lengths and types depend on the series; each list starts on its first item.
        /// </summary>
        private void CbSeries_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Series series = cbSeries.SelectedItem as Series;
            cbLength.ItemsSource = series?.Lengths;
            cbLength.SelectedIndex = 0;
            cbType.ItemsSource = series == null ? null : new DefaultTypeModel().GetDefaultTypeData(series.SeriesKey);
            cbType.SelectedIndex = 0;
        }

        /// <summary>
        /// Does nothing until all four are chosen.
        /// </summary>
        private void BtnNext_Click(object sender, RoutedEventArgs e)
        {
            Series series = cbSeries.SelectedItem as Series;
            Lengths length = cbLength.SelectedItem as Lengths;
            DefaultType type = cbType.SelectedItem as DefaultType;
            DefaultCable cable = cbCable.SelectedItem as DefaultCable;
            if (series == null || length == null || type == null || cable == null)
            {
                return;
            }

            var vm = new WireViewModel(series, length, type.Type, cable.Cable);
            new Step03(vm).Show();
            Close();
        }
    }
}
