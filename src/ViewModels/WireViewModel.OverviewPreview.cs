/*
 * Fills the overview canvas labels with the action abbreviations of the selected wires, sums an
 * estimated power figure, and pushes a preview of every wire into the device configuration via
 * SetConfig, SetWire, SetVRWire and SetLHPatten. DisplayOverviewLightbarAction first adjusts
 * whether the VR wire belongs in OverviewSelectedWires, then writes labels, computes power and
 * calls SetPreViewData. Btn_Click toggles preview play, rebuilding the preview on play and calling
 * ReSet on stop. Shared state is the Wire collection, OverviewSelectedWires, the hex
 * VWData.WireX/WireY values and SelSeries.SeriesKey. The rest are bindable properties plus a
 * startup read of the fast-button mode from an ini file.
 */
using System;
using System.Collections.Generic;
using System.Windows.Media;
using System.Windows.Controls;
using System.Windows;
using System.IO;
using BindingLibrary;
using LightbarSetting.Common;
using LightbarSetting.Common.FileProcess;
using LightbarSetting.Common.Converter;
using LightbarSetting.Models;
using LightbarSetting.Controls;
using System.Linq;
using log4net;
using log4net.Config;

namespace LightbarSetting.ViewModels
{
    public partial class WireViewModel : NotifyPropertyBase
    {
        #region Common

        /// <summary>
        /// Clears the overview labels, places the VR wire in OverviewSelectedWires only while both
        /// its X and Y wires are selected, writes each selected action onto its overview label,
        /// then recomputes OverviewPower and the preview. A null canvas returns at once, before
        /// CodeTriggered is touched.
        /// </summary>
        public void DisplayOverviewLightbarAction(ref Canvas pcnvOv)
        {
            if (pcnvOv == null)
            {
                return;
            }
            // CodeTriggered stays true for the whole refresh. The finally block clears it again on
            // the early returns and on exceptions.
            CodeTriggered = true;
            try
            {
                foreach (var lbl in pcnvOv.Children.OfType<Label>())
                {
                    // Only labels whose name is longer than "lblOVLight" and starts with it are
                    // cleared, Content and Tag.
                    if (lbl.Name.Length > 10 && lbl.Name.Substring(0, 10) == "lblOVLight")
                    {
                        lbl.Content = "";
                        lbl.Tag = null;
                    }
                }
                // The VR wire is W17 by default and W9 for LRDN_FIT_PLUS. Every other series key
                // keeps W17.
                string vrWire = "W17";
                switch (SelSeries.SeriesKey)
                {
                case SeriesKey.LRDN_FIT_PLUS:
                    vrWire = "W9";
                    break;
                }
                // WireX and WireY are hex strings; the parsed value goes through ChangeWireSlotNo,
                // and a negative result skips the VR wire handling below.
                int intWireX = ChangeWireSlotNo(SelSeries.SeriesKey, Convert.ToInt32(VWData.WireX, 16));
                // A negative slot number from either axis skips the VR handling, but the label
                // fill and power sum below still run.
                int intWireY = ChangeWireSlotNo(SelSeries.SeriesKey, Convert.ToInt32(VWData.WireY, 16));
                if (intWireX > -1 && intWireY > -1)
                {
                    string wX = "W"+intWireX.ToString();
                    string wY = "W" + intWireY.ToString();

                    Models.Wire wireX = Wire
                        .Where(o => o.WireID
                            .Equals(wX))
                                .FirstOrDefault();

                    Models.Wire wireY = Wire
                        .Where(o => o.WireID
                            .Equals(wY))
                                .FirstOrDefault();

                    Models.Wire wireVR = Wire
                        .Where(o => o.WireID
                            .Equals(vrWire))
                                .FirstOrDefault();

                    // The VR wire is always removed first, so it is added back only when the
                    // current selection still holds both its X and Y wires. Otherwise it drops out
                    // of the overview.
                    OverviewSelectedWires.Remove(wireVR);
                    // A missing X or Y wire ends the method here. The labels stay cleared, and
                    // power and preview are not refreshed, though finally still resets
                    // CodeTriggered.
                    if (wireX == null || wireX.WireID == null)
                    {
                        return;
                    }
                    if (wireY == null || wireY.WireID == null)
                    {
                        return;
                    }
                    if (OverviewSelectedWires.Any(o => o.WireID.Equals(wireX.WireID))
                        && OverviewSelectedWires.Any(o => o.WireID.Equals(wireY.WireID)))
                    {
                        // wireVR comes from FirstOrDefault and may be null. The null check in the
                        // loop below skips such an entry.
                        OverviewSelectedWires.Add(wireVR);
                    }
                }
                // Wires are visited in descending WireSeq, so when two wires drive the same label,
                // the lower WireSeq writes last and wins. For example, seq 3 writes first and seq
                // 1 overwrites it.
                foreach (var itemOWire in OverviewSelectedWires.OrderByDescending(x => x.WireSeq))
                {
                    if (itemOWire != null)
                    {
                        foreach (var itemAct in itemOWire.LightheadActionSetData)
                        {
                            if (itemAct.LHFlash != null)
                            {
                                // Actions whose flash type is None leave their overview label
                                // empty. That keeps them out of the power sum as well.
                                if (!itemAct.LHFlash.FlashType.Equals(FlashType.None))
                                {
                                    // The overview label name is derived from the action label
                                    // name by swapping the lblACT prefix for "lblOV". Actions with
                                    // no matching label on the canvas are ignored.
                                    string name = itemAct.LHObjName.Replace(lblACT, "lblOV");
                                    Label lblAct = pcnvOv.Children.OfType<Label>().FirstOrDefault(o => o.Name.Equals(name));
                                    if (lblAct != null)
                                    {
                                        lblAct.Content = itemAct.ActionAbbr;
                                        // The anonymous Tag carries the wire's dim group and the
                                        // flash. It is read back below through dynamic to compute
                                        // power.
                                        lblAct.Tag = new
                                        {
                                            Dim = itemOWire.DimGroupSet,
                                            LHFlash = itemAct.LHFlash
                                        };
                                    }
                                }
                            }
                        }
                    }
                }
                // Only visible labels that received a Tag in this pass count toward power. Labels
                // cleared above have a null Tag.
                double power = 0;
                foreach (var item in pcnvOv.Children.OfType<Label>().Where(o => o.Name.Contains("lblOV")).ToList())
                {
                    if (item.Tag != null && item.Visibility.Equals(Visibility.Visible))
                    {
                        dynamic tag = item.Tag;
                        DimGroup dimGroup = (DimGroup)tag.Dim;
                        Flash flash = (Flash)tag.LHFlash;
                        if (flash != null)
                        {
                            double pw = flash.Power;
                            // A negative Power is added as its absolute value with no dimming. For
                            // example, -3 adds 3 at any dim level.
                            if (pw < 0)
                            {
                                power += Math.Abs(pw);
                            }
                            else
                            {
                                // A positive Power is scaled by the dim percentage, so 2.5 at
                                // "50%" gives 2.5 × 0.5 = 1.25. A DimGroupValue that is not an
                                // integer after removing "%" throws, is logged, and leaves
                                // OverviewPower unchanged.
                                double dm = Convert.ToInt32(dimGroup.DimGroupValue.Replace("%", "")) / 100.00;
                                power += pw * dm;
                            }
                        }
                    }
                }
                // With the two examples above, the text reads "Estimated Power Consumption: 4.25
                // W".
                OverviewPower = string.Format("Estimated Power Consumption: {0:F2} W", Math.Round(power, 2));
                // The preview is rebuilt from the selection just updated, while CodeTriggered is
                // still set.
                SetPreViewData();
            }
            catch (Exception e)
            {
                log.Error("DisplayOverviewLightbarAction " + e.ToString());
            }
            finally
            {
                CodeTriggered = false;
            }
        }
        #endregion

        /// <summary>
        /// Toggles preview playback. Playing rebuilds the preview and sets the caption to "Stop".
        /// Stopping calls ReSet and sets it back to "Play".
        /// </summary>
        public void Btn_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                IsPlay = !IsPlay;
                if (IsPlay)
                {
                    SetPreViewData();
                    IsRecordPlay = "Stop";
                }
                else
                {
                    ReSet();
                    IsRecordPlay = "Play";
                }
            }
            catch (Exception ex)
            {
                log.Error("Btn_Click " + ex.ToString());
            }
        }
        /// <summary>
        /// Builds the whole preview. The configuration is sized first, wire slots are filled next
        /// (VR in slot 16, PS in slot 17, the remaining wires in slots 0 onward), and each wire's
        /// lighthead patterns are written after its SetWire call. Exceptions are logged and stop
        /// the remaining writes.
        /// </summary>
        private void SetPreViewData()
        {
            try
            {
                string[] lights = new string[] { "F", "R", "C", "A" };
                // Only visible check boxes of type F, R, C or A count. Each button on cv_Step3
                // counts twice, so 12 lights and 3 buttons give SetConfig(18).
                int intMaxLight = cv_Step3.Children.OfType<LightCheckBox>()
                    .Where(x => lights.Contains(x.LHType) && x.Visibility.Equals(Visibility.Visible)).Count();
                int intMaxBtn = cv_Step3.Children.OfType<Button>().Count();
                SetConfig((intMaxLight + intMaxBtn * 2));
                string vrWire = "";
                // Unlike DisplayOverviewLightbarAction, the raw hex axis values are used here,
                // without ChangeWireSlotNo.
                int vrX = Convert.ToInt32(VWData.WireX, 16);
                int vrY = Convert.ToInt32(VWData.WireY, 16);
                switch (SelSeries.SeriesKey)
                {
                case SeriesKey.LRDN_FIT_PLUS:
                    vrWire = "W9";
                    // For LRDN_FIT_PLUS, slots 8 to 15 are preset with only a priority. For
                    // example, i = 9 writes slot 8 with priority 9. The wire loop below runs later
                    // and overwrites any slot it reaches.
                    for (int i = 9; i < 17; i++)
                    {
                        SetWire(i - 1, 0, 0, i, 0, 0, 0);
                    }
                    break;
                case SeriesKey.Undefined:
                case SeriesKey.LRDN:
                    vrWire = "W17";
                    // For LRDN and Undefined, axis values up to 8 are mirrored by 9 − v, so 1
                    // becomes 8 and 3 becomes 6. Values above 8 pass unchanged.
                    if (vrX <= 8)
                    {
                        vrX = 9 - vrX;
                    }
                    if (vrY <= 8)
                    {
                        vrY = 9 - vrY;
                    }
                    
                    // Any other series key leaves vrWire empty and skips both the slot preset and
                    // the mirroring.
                    break;
                }
                // The VR and PS wires are excluded here, so the position of each remaining wire in
                // Wire order becomes its slot number in the loop below.
                List<Wire> wList = Wire.Where(o => !o.WireID.Equals(vrWire) && !o.WireID.Equals("PS")).ToList();
                Wire wireVR = Wire.Where(o => o.WireID.Equals(vrWire)).FirstOrDefault();
                Wire wirePs = Wire.Where(o => o.WireID.Equals("PS")).FirstOrDefault();
                if (wireVR != null)
                {
                    // The X and Y wires are located by position in wList and passed 1-based. A
                    // wire not present in wList gives IndexOf −1, so 0 is passed.
                    int indexX = wList.IndexOf(Wire.Where(o => o.WireID.Equals("W" + vrX.ToString())).FirstOrDefault());
                    int indexY = wList.IndexOf(Wire.Where(o => o.WireID.Equals("W" + vrY.ToString())).FirstOrDefault());
                    SetVRWire((indexX + 1), (indexY + 1));
                    FlashToEEPRom wireEEPRom = new FlashToEEPRomModel(wireVR).UIDataTransformEEPRom();
                    // Priority is passed one lower than the converted value, so priority 1 is sent
                    // as 0. The VR wire's trigger argument is the literal 0.
                    int pri = wireEEPRom.Priority - 1;
                    SetWire(16, wireEEPRom.TAPattern, wireEEPRom.BarPattern, pri, wireEEPRom.TANum, wireEEPRom.Dim, 0);
                    SetEEPRom(wireEEPRom, 16);
                }

                if (wirePs != null)
                {
                    FlashToEEPRom wireEEPRom = new FlashToEEPRomModel(wirePs).UIDataTransformEEPRom();
                    // The converted trigger is replaced by 1 when the PS wire is in the overview
                    // selection and 0 otherwise.
                    wireEEPRom.Trigger = Convert.ToInt32(OverviewSelectedWires.Any(o => o.WireID.Equals(wireEEPRom.WireID)));
                    int pri = wireEEPRom.Priority - 1;
                    SetWire(17, wireEEPRom.TAPattern, wireEEPRom.BarPattern, pri, wireEEPRom.TANum, wireEEPRom.Dim, wireEEPRom.Trigger);
                    SetEEPRom(wireEEPRom, 17);
                }
                for (int i = 0; i < wList.Count; i++)
                {
                    FlashToEEPRom wireEEPRom = new FlashToEEPRomModel(wList[i]).UIDataTransformEEPRom();
                    // Same rule for each ordinary wire: trigger 1 only when it is currently
                    // selected in the overview.
                    wireEEPRom.Trigger = Convert.ToInt32(OverviewSelectedWires.Any(o => o.WireID.Equals(wireEEPRom.WireID)));
                    int pri = wireEEPRom.Priority - 1;
                    SetWire(i, wireEEPRom.TAPattern, wireEEPRom.BarPattern, pri, wireEEPRom.TANum, wireEEPRom.Dim, wireEEPRom.Trigger);
                    SetEEPRom(wireEEPRom, i);
                }

            }
            catch (Exception e)
            {
                log.Error("SetPreViewData " + e.ToString());
            }            
        }

        /// <summary>
        /// Maps named lighthead entries of one wire onto fixed pattern positions. Front occupies
        /// 0–4 and 10–14, rear 20–24 and 30–34, corners 5/15/25/35, alleys 6/16, external TD
        /// 40/41/43/44 and external A 42/45. Entries missing from LHList leave their position
        /// untouched.
        /// </summary>
        private void SetEEPRom(FlashToEEPRom wireEEPRom, int wire)
        {
            try
            {
                //Front
                int n = 5;
                // Front01 to Front05 are reversed into positions 4 down to 0. For example, Front01
                // maps to 4 and Front05 to 0.
                for (int i = 1; i <= 5; i++)
                {
                    int index = n - i;
                    // Names are matched exactly with a two-digit suffix ("06" for i = 6). With
                    // duplicate names, the first entry wins.
                    LHEEPRom model = wireEEPRom.LHList
                        .FirstOrDefault(o => o.Name.Equals("lblActLightFront" + i.ToString().PadLeft(2, '0')));
                    if (model != null)
                    {
                        SetLHPatten(wire, index, model.LHStatus, model.FlashPattern, model.Phase, model.Delay, model.TAData, model.Color);
                    }
                }
                n = 4;
                // Front06 to Front10 map straight to positions 10 to 14.
                for (int i = 6; i <= 10; i++)
                {
                    int index = n + i;
                    LHEEPRom model = wireEEPRom.LHList
                        .FirstOrDefault(o => o.Name.Equals("lblActLightFront" + i.ToString().PadLeft(2, '0')));
                    if (model != null)
                    {
                        SetLHPatten(wire, index, model.LHStatus, model.FlashPattern, model.Phase, model.Delay, model.TAData, model.Color);
                    }
                }
                //Rear
                n = 25;
                // Rear01 to Rear05 are reversed into positions 24 down to 20.
                for (int i = 1; i <= 5; i++)
                {
                    int index = n - i;
                    LHEEPRom model = wireEEPRom.LHList
                        .FirstOrDefault(o => o.Name.Equals("lblActLightRear" + i.ToString().PadLeft(2, '0')));
                    if (model != null)
                    {
                        SetLHPatten(wire, index, model.LHStatus, model.FlashPattern, model.Phase, model.Delay, model.TAData, model.Color);
                    }
                }
                n = 24;
                // Rear06 to Rear10 map to positions 30 to 34.
                for (int i = 6; i <= 10; i++)
                {
                    int index = n + i;
                    LHEEPRom model = wireEEPRom.LHList
                        .FirstOrDefault(o => o.Name.Equals("lblActLightRear" + i.ToString().PadLeft(2, '0')));
                    if (model != null)
                    {
                        SetLHPatten(wire, index, model.LHStatus, model.FlashPattern, model.Phase, model.Delay, model.TAData, model.Color);
                    }
                }
                //Corner
                for (int i = 1; i <= 4; i++)
                {
                    // Corner01 to Corner04 go to 5, 15, 25 and 35, between the front and rear
                    // runs.
                    int index = 0;
                    switch (i)
                    {
                        case 1:
                            index = 5;
                            break;
                        case 2:
                            index = 15;
                            break;
                        case 3:
                            index = 25;
                            break;
                        case 4:
                            index = 35;
                            break;
                    }
                    LHEEPRom model = wireEEPRom.LHList
                        .FirstOrDefault(o => o.Name.Equals("lblActLightCorner" + i.ToString().PadLeft(2, '0')));
                    if (model != null)
                    {
                        SetLHPatten(wire, index, model.LHStatus, model.FlashPattern, model.Phase, model.Delay, model.TAData, model.Color);
                    }
                }
                //Alley
                for (int i = 1; i <= 2; i++)
                {
                    // Alley01 and Alley02 go to positions 6 and 16.
                    int index = 0;
                    switch (i)
                    {
                        case 1:
                            index = 6;
                            break;
                        case 2:
                            index = 16;
                            break;
                    }
                    LHEEPRom model = wireEEPRom.LHList
                        .FirstOrDefault(o => o.Name.Equals("lblActLightAlley" + i.ToString().PadLeft(2, '0')));
                    if (model != null)
                    {
                        SetLHPatten(wire, index, model.LHStatus, model.FlashPattern, model.Phase, model.Delay, model.TAData, model.Color);
                    }
                }
                //ExternalTD
                for (int i = 1; i <= 4; i++)
                {
                    // External TD positions skip 42, which is ExternalA01's slot. Entries 1 to 4
                    // map to 40, 41, 43 and 44.
                    int index = 0;
                    switch (i)
                    {
                        case 1:
                            index = 40;
                            break;
                        case 2:
                            index = 41;
                            break;
                        case 3:
                            index = 43;
                            break;
                        case 4:
                            index = 44;
                            break;
                    }
                    LHEEPRom model = wireEEPRom.LHList
                        .FirstOrDefault(o => o.Name.Equals("lblActLightExternalTD" + i.ToString().PadLeft(2, '0')));
                    if (model != null)
                    {
                        SetLHPatten(wire, index, model.LHStatus, model.FlashPattern, model.Phase, model.Delay, model.TAData, model.Color);
                    }
                }
                //ExternalA
                for (int i = 1; i <= 2; i++)
                {
                    // ExternalA01 and ExternalA02 take positions 42 and 45.
                    int index = 0;
                    switch (i)
                    {
                        case 1:
                            index = 42;
                            break;
                        case 2:
                            index = 45;
                            break;
                    }
                    LHEEPRom model = wireEEPRom.LHList
                        .FirstOrDefault(o => o.Name.Equals("lblActLightExternalA" + i.ToString().PadLeft(2, '0')));
                    if (model != null)
                    {
                        SetLHPatten(wire, index, model.LHStatus, model.FlashPattern, model.Phase, model.Delay, model.TAData, model.Color);
                    }
                }
            }
            catch (Exception e)
            {
                // An exception stops the remaining groups for this wire. Positions already written
                // keep their new values.
                log.Error("SetEEPRom " + e.ToString());
            }    
            
        }
        #region Properties      
        /// <summary>
        /// 是否顯示PlayCover
        /// </summary>
        public System.Windows.Visibility PlayCover
        {
            get { return _PlayCover; }
            set
            {
                SetProperty(ref _PlayCover, value);
            }
        }

        public string IsRecordPlay
        {
            // Holds the play button caption, which Btn_Click sets to "Play" or "Stop".
            get { return _IsRecordPlay; }
            set
            {
                SetProperty(ref _IsRecordPlay, value);
            }
        }
        /// <summary>
        /// 是否顯示WireList
        /// </summary>
        public bool WireListEnable
        {
            get { return _WireListEnable; }
            set
            {
                SetProperty(ref _WireListEnable, value);
            }
        }
        /// <summary>
        /// 當前燈頭類型所有記憶記錄
        /// </summary>
        public string ShowMemoryFull
        {
            get { return _ShowMemoryFull; }
            set
            {
                SetProperty(ref _ShowMemoryFull, value);
            }
        }
        public Brush FlashCapacityColor
        {
            get { return _FlashCapacityColor; }
            set { SetProperty(ref _FlashCapacityColor, value); }
        }
        public bool bBurnEnable
        {
            get { return _bBurnEnable; }
            set
            {
                SetProperty(ref _bBurnEnable, value);
            }
        }
        /// <summary>
        /// 讀取Firmware
        /// </summary>
        public bool bFirmwareEnable
        {
            get { return _bFirmwareEnable; }
            set
            {
                SetProperty(ref _bFirmwareEnable, value);
            }
        }

        public string ImportToolTip
        {
            get { return _ImportToolTip; }
            set { SetProperty(ref _ImportToolTip, value); }
        }
        public string BurnToolTip
        {
            get { return _BurnToolTip; }
            set { SetProperty(ref _BurnToolTip, value); }
        }
        public string FirmwareToolTip
        {
            get { return _FirmwareToolTip; }
            set { SetProperty(ref _FirmwareToolTip, value); }
        }
        public string ExportFileTip
        {
            get { return _ExportFileTip; }
            set { SetProperty(ref _ExportFileTip, value); }
        }

        /// <summary>
        /// 決定是否顯示FastButton
        /// </summary>
        private void InitFastBtnMode()
        {
            // Any value other than exactly "0" shows the fast buttons, and a missing key falls
            // back to "0", which hides them. The path is built from the process working directory.
            // On an exception FastVis keeps its previous value.
            try
            {
                // InitInI is called before every read of the ini file.
                f_FileControl.InitInI();
                string strMode = f_FileControl.piniFile_Read(Directory.GetCurrentDirectory() + @"\Config\Config.ini", "Common", "FastBtnMode", "0");
                if (strMode == "0")
                {
                    FastVis = Visibility.Collapsed;
                }
                else
                {
                    FastVis = Visibility.Visible;
                }
            }
            catch (Exception e)
            {
                log.Error("InitFastBtnMode " + e.ToString());
            }            
        }
        public Visibility FastVis
        {
            // Visibility of the fast buttons, set from the ini file by InitFastBtnMode.
            get { return _FastVis; }
            set { SetProperty(ref _FastVis, value); }
        }
        #endregion
    }
}
