using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using LightbarSetting.Interfaces;
using LightbarSetting.Models;
using LightbarSetting.ViewModels;

namespace LightbarSetting
{
    /// <summary>
    /// The wire screen. Controls that have no Command property (combos, slider, text box, lists)
    /// run the view model's commands from their events here, with the parameters the commands cast.
    /// </summary>
    public partial class Step03 : Window
    {
        private WireViewModel vm;

        public Step03(WireViewModel vm)
        {
            // Set before InitializeComponent, so an event raised while the controls are built
            // already finds the view model.
            this.vm = vm;
            InitializeComponent();
            DataContext = vm;
            // CheckListView handles only an IList of ICheckItem, which ObservableCollection<Wire>
            // is not, so it gets a list of the same wires.
            lvOutput1.ItemsSource = new List<ICheckItem>(vm.Wire);
            vm.PropertyChanged += (s, e) => { if (e.PropertyName == "Wire") lvOutput1.ItemsSource = new List<ICheckItem>(vm.Wire); };
            // The arrow radios and the sensor box follow the view model.
            ShowTAArrowAndSensor();
            vm.PropertyChanged += (s, e) => { if (e.PropertyName == "TAArrow" || e.PropertyName == "SelectedAmbientLight") ShowTAArrowAndSensor(); };
        }

        /// <summary>
        /// No arrow is ticked while TAArrow is 0 or below; the sensor is off while no ambient light
        /// is selected.
        /// </summary>
        private void ShowTAArrowAndSensor()
        {
            foreach (RadioButton rdo in new[] { rdoTALeft, rdoTACenter, rdoTARight }) rdo.IsChecked = (int)(TAArrow)rdo.Tag == vm.TAArrow;
            chkSensor.IsChecked = vm.SelectedAmbientLight != null;
        }

        #region Window
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // Stores the head canvas in the view model (fast groups, preview, PTN code and export
            // read it) and shows the first wire's actions.
            vm.WireSelectedChanged.Execute(cv_Step3);
            vm.StartThread_CDC();
        }

        private void Window_Closed(object sender, System.EventArgs e)
        {
            vm.bThreadCDCStop = true;
        }

        private void tabMain_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Selection events of the lists and combos inside the tabs bubble up to here too.
            if (e.OriginalSource != tabMain) return;
            vm.RadioButtonChanged_Cmd.Execute(null);
            if (tabMain.SelectedItem == tabOverview) RefreshOverview();
        }
        #endregion

        #region Wire config
        private void cboWire_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            vm.WireSelectedChanged.Execute(cv_Step3);
        }

        private void cboFlash_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            vm.SetActionFlashCmd.Execute(new object[] { cv_Step3, rdoFlash });
        }

        private void cboGroup_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Only a chosen group is applied; clearing the selection from code is not.
            if (e.AddedItems.Count > 0) vm.SetGroupCmd.Execute(cv_Step3);
        }

        private void sldDelay_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // Only the user's own moves are applied, not the reset of LHDelay by the view model.
            if (sldDelay.IsMouseCaptureWithin || sldDelay.IsKeyboardFocusWithin) vm.SliderInputLHDelayCmd.Execute(new object[] { cv_Step3, sldDelay });
        }

        private void txtDelay_LostFocus(object sender, RoutedEventArgs e)
        {
            txtDelay.GetBindingExpression(TextBox.TextProperty).UpdateSource();
            vm.TextBoxInputLHDelayCmd.Execute(new object[] { cv_Step3, txtDelay });
        }

        private void cboClassic_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            vm.SetClassicFlashCmd.Execute(new object[] { cv_Step3, cboClassic });
        }

        private void cboPulse_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            vm.SetPulseFlashCmd.Execute(new object[] { cv_Step3, cboPulse });
        }

        private void TAArrow_Click(object sender, RoutedEventArgs e)
        {
            // Runs before the button's ReloadTAFlashCmd, which reads TAArrow.
            vm.TAArrow = (int)(TAArrow)((RadioButton)sender).Tag;
        }

        private void cboTA_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            vm.SetActionTAFlashCmd.Execute(new object[] { cv_Step3, rdoTA });
        }
        #endregion

        #region Dim value, virtual wire, output 1
        private void DimValue_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            vm.CheckDuplicateDimValue();
        }

        private void VLWire_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            vm.VLWireSelectedChanged.Execute(null);
        }

        private void chkSensor_Click(object sender, RoutedEventArgs e)
        {
            // Off is no ambient light, which the PTN code and the export read as sensor disabled.
            vm.SelectedAmbientLight = chkSensor.IsChecked == true ? vm.AmbientLightData[0] : null;
        }

        private void lvOutput1_Click(object sender, RoutedEventArgs e)
        {
            // CheckListView has already updated the boxes; Output 1 holds the ticked wires.
            vm.Output1SelectedWires.Clear();
            foreach (Wire w in vm.Wire.Where(o => o.IsSelected_Output)) vm.Output1SelectedWires.Add(w);
        }
        #endregion

        #region Precedence, overview
        private void WireMove_Click(object sender, RoutedEventArgs e)
        {
            (sender == btnWireUp ? vm.WireMoveUp : vm.WireMoveDown).Execute(null);
            // The move drops the wire from the Overview list's selection, not from
            // OverviewSelectedWires; the list shows what OverviewSelectedWires holds.
            foreach (Wire w in vm.OverviewSelectedWires.ToList()) if (!lstOverview.SelectedItems.Contains(w)) lstOverview.SelectedItems.Add(w);
        }

        private void lstOverview_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            foreach (Wire w in e.RemovedItems) vm.OverviewSelectedWires.Remove(w);
            foreach (Wire w in e.AddedItems) if (!vm.OverviewSelectedWires.Contains(w)) vm.OverviewSelectedWires.Add(w);
            vm.OverviewWireSelectionChanged.Execute(cvOverview);
            RefreshOverview();
        }

        private void RefreshOverview()
        {
            Canvas cv = cvOverview;
            for (int i = 0; i < vm.Wire.Count; i++) vm.WireOverviewResult(ref cv, i);
        }

        private void Play_Click(object sender, RoutedEventArgs e)
        {
            vm.Btn_Click(sender, e);
        }
        #endregion
    }
}
