/*
 * Writes per-lighthead settings into the action-set list of the wire selected in the
 * configuration, and builds the text summaries shown in the overview. Each command first finds
 * that wire's index in Wire by matching ConfigSelectedWire.WireID. It then walks the check boxes
 * on the passed canvas and turns each check box name into its action label name by replacing "chk"
 * with lblACT. A partial LightheadActionSet goes to SetLightheadActionSetData, which adds a new
 * entry or merges only the non-null fields into the entry with the same LHObjName, so the TA,
 * group and delay commands each change one part of an entry without clearing the others. The
 * commands return early while CodeTriggered is true, and WireOverviewResult reads the stored
 * entries back into SetResult and LHSetResult strings.
 */
using BindingLibrary;
using LightbarSetting.Controls;
using LightbarSetting.Common;
using LightbarSetting.Models;
using log4net;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace LightbarSetting.ViewModels
{
    public partial class WireViewModel : NotifyPropertyBase
    {
        #region Command

        #region Set Action TA Flash
        /// <summary>
        /// Applies the pattern named in SelectedTAFlash, for the current TAArrow value, to the
        /// heads on the canvas. The parameter must be an object array holding a Canvas and then a
        /// RadioButton.
        /// </summary>
        public ICommand SetActionTAFlashCmd
        {
            get
            {
                return new RelayCommand((param) =>
                {
                    // RecordTemplate is set before any guard runs, so it reflects the series even
                    // when the command returns early. LRDN_FIT_PLUS gives BU and every other
                    // series gives CU.
                    if (SelSeries.SeriesKey.Equals(SeriesKey.LRDN_FIT_PLUS))
                    {
                        RecordTemplate = DefaultType.type.BU;
                    }
                    else
                    {
                        RecordTemplate = DefaultType.type.CU;
                    }
                    // These casts sit outside the try, so a parameter that is not an object array
                    // of Canvas and RadioButton throws out of the command instead of being logged.
                    var parameters = (object[])param;
                    Canvas pCnv = (Canvas)parameters[0];
                    RadioButton pRadio = (RadioButton)parameters[1];
                    try
                    {
                        // Returns without change while CodeTriggered is true, or when the canvas,
                        // selected wire or pattern is missing, or when TAArrow is zero or below.
                        // The flash lookup further down needs both a pattern name and an arrow.
                        if (CodeTriggered) return;
                        if (pCnv == null)
                            return;

                        if (ConfigSelectedWire == null)
                            return;

                        if (SelectedTAFlash == null)
                            return;

                        if (TAArrow <= 0)
                            return;

                        // On 42 and 48 lengths with the Center arrow, Solid Chaser is rejected, and
                        // the selection is cleared so that no TA pattern is applied. ReloadTAFlashCmd
                        // leaves Solid Chaser out of the list in the same case.
                        if (SelLength.LengthName.Contains("42") || SelLength.LengthName.Contains("48"))
                        {
                            if (TAArrow == (int)Models.TAArrow.Center && SelectedTAFlash.Equals("Solid Chaser"))
                            {
                                SelectedTAFlash = null;
                                return;
                            }
                        }

                        // Called only after all guards pass and before any entry is written.
                        ClearSelectedFlash(FlashType.TA);

                        // FirstOrDefault yields null when no wire has that ID. IndexOf(null) then
                        // gives -1, and the command stops there.
                        int IWire = Wire.IndexOf(Wire.Where(X => X.WireID == ConfigSelectedWire.WireID).FirstOrDefault());
                        if (IWire == -1) return;

                        LightheadActionSet ActionSet = new LightheadActionSet();
                        ActionSet.LHObjName = string.Empty;
                        // One action set is built here and reused for every head. Only LHObjName
                        // is changed before each store; SetLightheadActionSetData adds a copy.
                        ActionSet.LHFlash = TAFlashData.Where(o => o.FlashEngName.Equals(SelectedTAFlash) && o.TAArrow.Equals((TAArrow)TAArrow)).FirstOrDefault();
                        // If no TA flash matches both the name and the arrow, LHFlash is null and
                        // this line throws. The catch below logs the error, and nothing is stored
                        // for any head.
                        ActionSet.ActionAbbr = ActionSet.LHFlash.FlashAbbrName;
                        ActionSet.ActionType = ActionSet.LHFlash.FlashType.ToString();
                        // Delay "0" and the first group are non-null, so on a head that already
                        // has an entry they overwrite its stored delay and group.
                        ActionSet.LHDelay = "0";
                        ActionSet.LHGroup = Groups[0];
                        // Only visible check boxes are considered. Hidden heads keep whatever
                        // action they had.
                        List<LightCheckBox> lstChk = pCnv.Children.OfType<LightCheckBox>().Where(o => o.Visibility.Equals(Visibility.Visible)).ToList();
                        foreach (LightCheckBox chkBoard in lstChk)
                        {
                            // Boxes showing TD, AL or X, and boxes whose name contains "External",
                            // never receive a TA pattern.
                            if (!chkBoard.Content.ToString().Equals("TD") && !chkBoard.Content.ToString().Equals("AL") && !chkBoard.Content.ToString().Equals("X") && chkBoard.Name.IndexOf("External") <= -1)
                            {
                                // The label name is also the LHObjName key under which the head's
                                // entry is stored. A head with no matching label is skipped.
                                string strCodeName = chkBoard.Name.Replace("chk", lblACT);
                                Label lblBoard = pCnv.Children.OfType<Label>().Where(o => o.Name.Equals(strCodeName)).FirstOrDefault();
                                if (lblBoard == null)
                                    continue;

                                if (chkBoard.IsChecked == true)
                                {
                                    // A checked GATSO head is handled by the ColorOrderID of its
                                    // existing entry. "1" gets the flash with ID "62", and an ID
                                    // other than "1" or "2" gets a None action. ID "2", or a head
                                    // with no entry yet, falls through and gets the TA pattern
                                    // like any other head.
                                    if (chkBoard.Content.ToString() == "GATSO")
                                    {
                                        int IdxActionSet = Wire[IWire].LightheadActionSetData.IndexOf(Wire[IWire].LightheadActionSetData.Where(X => X.LHObjName == strCodeName).FirstOrDefault());

                                        if (IdxActionSet > -1)
                                        {
                                            // A fresh set is built for each GATSO head, so the
                                            // shared ActionSet used for the other heads is not
                                            // altered.
                                            LightheadActionSet TAActionSet = new LightheadActionSet();
                                            TAActionSet.LHObjName = lblBoard.Name;
                                            TAActionSet.LHDelay = "0";
                                            TAActionSet.LHGroup = Groups[0];

                                            if (Wire[IWire].LightheadActionSetData[IdxActionSet].ColorPlayOrder.ColorOrderID.Equals("1"))
                                            {
                                                Flash FlashData = LHFlashOriginalData.Where(o => o.FlashID.Equals("62")).FirstOrDefault();
                                                TAActionSet.LHFlash = FlashData;
                                                TAActionSet.ActionAbbr = FlashData.FlashAbbrName;
                                                TAActionSet.ActionType = FlashData.FlashType.ToString();
                                                SetLightheadActionSetData(TAActionSet, IWire);
                                                lblBoard.Content = TAActionSet.ActionAbbr;
                                                lblBoard.Tag = TAActionSet.ActionType;
                                                continue;
                                            }
                                            else if (!Wire[IWire].LightheadActionSetData[IdxActionSet].ColorPlayOrder.ColorOrderID.Equals("1") &&
                                                     !Wire[IWire].LightheadActionSetData[IdxActionSet].ColorPlayOrder.ColorOrderID.Equals("2"))
                                            {
                                                // The empty ActionAbbr is non-null, so it overwrites
                                                // the stored abbreviation and leaves the head's
                                                // label blank.
                                                Flash FlashData = new Flash();
                                                FlashData.FlashType = FlashType.None;
                                                TAActionSet.LHObjName = lblBoard.Name;
                                                TAActionSet.LHFlash = FlashData;
                                                TAActionSet.ActionAbbr = "";
                                                TAActionSet.ActionType = "None";
                                                SetLightheadActionSetData(TAActionSet, IWire);
                                                lblBoard.Content = TAActionSet.ActionAbbr;
                                                lblBoard.Tag = TAActionSet.ActionType;
                                                continue;
                                            }
                                        }
                                    }
                                    // The shared set is renamed to this head's label before each
                                    // store. The label then shows the pattern abbreviation, and
                                    // its Tag holds the action type.
                                    ActionSet.LHObjName = lblBoard.Name;
                                    SetLightheadActionSetData(ActionSet, IWire);
                                    lblBoard.Content = ActionSet.ActionAbbr;
                                    lblBoard.Tag = ActionSet.ActionType;
                                }
                                else
                                {
                                    // An unchecked head is rewritten only if it already holds a TA
                                    // flash. It then moves to the newly chosen pattern and arrow,
                                    // while unchecked heads with other actions stay as they are.
                                    if (Wire[IWire].LightheadActionSetData.IndexOf(Wire[IWire].LightheadActionSetData.Where(o => o.LHObjName == lblBoard.Name && o.LHFlash != null && o.LHFlash.FlashType.Equals(FlashType.TA)).FirstOrDefault()) > -1)
                                    {
                                        ActionSet.LHObjName = lblBoard.Name;
                                        SetLightheadActionSetData(ActionSet, IWire);
                                        lblBoard.Content = ActionSet.ActionAbbr;
                                        lblBoard.Tag = ActionSet.ActionType;
                                    }
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // Errors inside the try are logged here and not rethrown.
                        log.Error("SetActionTAFlashCmd " + ex.ToString());
                    }
                }
                );
            }
        }
        #endregion

        #region Reload TA Flash
        /// <summary>
        /// Rebuilds TAFlashList from FM.GetTAFlashData() as distinct English names. The set command
        /// later picks the actual record by name and arrow together.
        /// </summary>
        public ICommand ReloadTAFlashCmd
        {
            get
            {
                return new RelayCommand((param) =>
                {
                    var parameters = (object[])param;
                    Canvas pCnv = (Canvas)parameters[0];
                    RadioButton pRadio = (RadioButton)parameters[1];
                    try
                    {
                        // Contains matches anywhere in the length name, so any name holding "42"
                        // or "48" as a substring takes this branch.
                        if (SelLength.LengthName.Contains("42") || SelLength.LengthName.Contains("48"))
                        {
                            if (TAArrow == (int)Models.TAArrow.Center)
                            {
                                // A new collection replaces TAFlashList on every call.
                                // SelectedTAFlash is not checked against the new list here.
                                TAFlashList = new ObservableCollection<string>(
                                    FM.GetTAFlashData()
                                    .Where(o => !o.FlashEngName.Equals("Solid Chaser")).Select(o => o.FlashEngName).Distinct().ToList());
                            }
                            else
                            {
                                TAFlashList = new ObservableCollection<string>(FM.GetTAFlashData().Select(o => o.FlashEngName).Distinct().ToList());
                            }
                        }
                        else
                        {
                            TAFlashList = new ObservableCollection<string>(FM.GetTAFlashData().Select(o => o.FlashEngName).Distinct().ToList());
                        }
                    }
                    catch (Exception ex)
                    {
                        log.Error("ReloadTAFlashCmd " + ex.ToString());
                    }
                }
                );
            }
        }
        #endregion

        #region Set Group
        /// <summary>
        /// Writes SelectedGroup as the phase group of every checked light box on the canvas. The
        /// parameter is the canvas itself, not an array.
        /// </summary>
        public ICommand SetGroupCmd
        {
            get
            {
                return new RelayCommand((param) =>
                {
                    try
                    {
                        Canvas pCnv = param as Canvas;
                        if (pCnv == null) return;
                        if (CodeTriggered) return;

                        if (ConfigSelectedWire == null)
                            return;
                        //Find slected wire
                        int IWire = Wire.IndexOf(Wire.Where(X => X.WireID == ConfigSelectedWire.WireID).FirstOrDefault());

                        if (IWire == -1)
                            return;

                        foreach (LightCheckBox chkBoard in pCnv.Children.OfType<LightCheckBox>())
                        {
                            // The length test keeps Substring from throwing on short names.
                            // Because exactly eight characters are compared, a box matches only
                            // when lblLIGHT is eight characters long and equals that prefix.
                            if (chkBoard.Name.Length > 8 && chkBoard.Name.Substring(0, 8) == lblLIGHT)
                            {
                                if (chkBoard.IsChecked == true)
                                {
                                    string strCodeName = chkBoard.Name.Replace("chk", lblACT);
                                    // Only the name and group are set. The merge therefore keeps
                                    // an existing entry's flash, delay and colour, and a head with
                                    // no entry gets a new one with those fields unset.
                                    LightheadActionSet ActionSet = new LightheadActionSet();
                                    ActionSet.LHObjName = strCodeName;
                                    ActionSet.LHGroup = SelectedGroup;
                                    SetLightheadActionSetData(ActionSet, IWire);
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // Logged, then rethrown so the caller still sees the failure.
                        log.Error("SetGroupCmd " + ex.ToString());
                        throw;
                    }
                }
                );
            }
        }
        #endregion

        #region Input LH Delay

        /// <summary>
        /// Reads the delay typed in the text box, rounds it to a step of 50, stores it in LHDelay
        /// and writes it to the checked heads. The parameter is an object array holding a Canvas
        /// and then a TextBox.
        /// </summary>
        public ICommand TextBoxInputLHDelayCmd
        {
            get
            {
                return new RelayCommand((param) =>
               {
                   var array = (object[])param;
                   Canvas cnv = (Canvas)array[0];
                   TextBox txt = (TextBox)array[1];

                   int iVal = 0;
                   if (CodeTriggered) return;

                   // Text that is not an integer leaves LHDelay and all entries unchanged.
                   if (!int.TryParse(txt.Text, out iVal)) return;

                   // This rounds the typed delay to the nearest multiple of 50 and stores it in
                   // LHDelay; a remainder of exactly 25 rounds down. For example, 130 gives 2
                   // remainder 30, so the result is 150, while 125 gives 2 remainder 25, so the
                   // result is 100.
                   int iRemainder = (iVal % 50);
                   int iSteps = iVal / 50;

                   // For negative input the C# remainder is zero or negative and never above 25,
                   // so the value rounds toward zero. For example, -130 gives -2 remainder -30,
                   // and the result is -100.
                   if (iRemainder > 25)
                       iSteps++;

                   iVal = iSteps * 50;
                   // LHDelay must be set before UpdateWireLHDelay, which reads it for every head.
                   LHDelay = iVal;

                   UpdateWireLHDelay(cnv);
               }
               );
            }
        }

        /// <summary>
        /// Writes the current LHDelay to the checked heads without the rounding that the text box
        /// path applies.
        /// </summary>
        public ICommand SliderInputLHDelayCmd
        {
            get
            {
                return new RelayCommand((param) =>
                {
                    var array = (object[])param;
                    Canvas cnv = (Canvas)array[0];
                    if (CodeTriggered) return;

                    UpdateWireLHDelay(cnv);
                }
                );
            }
        }

        /// <summary>
        /// Stores LHDelay as a string on every checked light box on the canvas. It uses the same
        /// name rule as SetGroupCmd, and the merge leaves every other field of an existing entry
        /// untouched.
        /// </summary>
        private void UpdateWireLHDelay(Canvas cnv)
        {
            try
            {
                if (cnv == null)
                    return;

                if (CodeTriggered) return;

                if (ConfigSelectedWire == null)
                    return;

                int IWire = Wire.IndexOf(Wire.Where(X => X.WireID == ConfigSelectedWire.WireID).FirstOrDefault());

                if (IWire == -1)
                    return;

                foreach (LightCheckBox chkBoard in cnv.Children.OfType<LightCheckBox>())
                {
                    if (chkBoard.Name.Length > 8 && chkBoard.Name.Substring(0, 8) == lblLIGHT)
                    {
                        if (chkBoard.IsChecked == true)
                        {
                            string strCodeName = chkBoard.Name.Replace("chk", lblACT);
                            LightheadActionSet ActionSet = new LightheadActionSet();
                            ActionSet.LHObjName = strCodeName;
                            ActionSet.LHDelay = LHDelay.ToString();
                            SetLightheadActionSetData(ActionSet, IWire);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                log.Error("InputLHDelayCmd " + ex.ToString());
                // The error is logged under the name InputLHDelayCmd and then rethrown to the
                // command that called this method.
                throw ex;
            }
        }
        #endregion

        /// <summary>
        /// Stores a set in the wire's action list, keyed by LHObjName. A null list is created
        /// holding the set's DeepClone, and an unknown name has its DeepClone appended. For a known
        /// name, only the first entry with that name is updated.
        /// </summary>
        private void SetLightheadActionSetData(LightheadActionSet ActionSet, int IdxWire)
        {
            if (Wire[IdxWire].LightheadActionSetData == null)
            {
                Wire[IdxWire].LightheadActionSetData = new ObservableCollection<LightheadActionSet> { ActionSet.DeepClone() };
            }
            else
            {
                //Find selected existed lighthead action set
                int IdxActionSet = Wire[IdxWire].LightheadActionSetData.IndexOf(Wire[IdxWire].LightheadActionSetData.Where(X => X.LHObjName == ActionSet.LHObjName).FirstOrDefault());
                if (IdxActionSet == -1) //if null, add selected lighthead action set
                {
                    Wire[IdxWire].LightheadActionSetData.Add(ActionSet.DeepClone());
                }
                else //Update exsited lighthead action set
                {
                    // Null means "leave unchanged", while an empty string still overwrites.
                    // ShortLightGroup and LHObjName are never merged into an existing entry.
                    if (ActionSet.ActionType != null) Wire[IdxWire].LightheadActionSetData[IdxActionSet].ActionType = ActionSet.ActionType;
                    if (ActionSet.ActionAbbr != null) Wire[IdxWire].LightheadActionSetData[IdxActionSet].ActionAbbr = ActionSet.ActionAbbr;
                    if (ActionSet.LHFlash != null) Wire[IdxWire].LightheadActionSetData[IdxActionSet].LHFlash = ActionSet.LHFlash;
                    if (ActionSet.LHDelay != null) Wire[IdxWire].LightheadActionSetData[IdxActionSet].LHDelay = ActionSet.LHDelay;
                    if (ActionSet.LHGroup != null) Wire[IdxWire].LightheadActionSetData[IdxActionSet].LHGroup = ActionSet.LHGroup;
                    if (ActionSet.ColorPlayOrder != null) Wire[IdxWire].LightheadActionSetData[IdxActionSet].ColorPlayOrder = ActionSet.ColorPlayOrder;
                }
            }
        }

        /// <summary>
        /// Looks for another entry in the same short light group as this check box. If that entry
        /// holds the flash with ID "62", it hands a full None set to FindGroupOtherShortGATSO,
        /// which resets that other head.
        /// </summary>
        private void CheckShortGATSO100(Canvas myCnv, int idxWire, LightCheckBox chk)
        {
            string strCodeName = chk.Name.Replace("chk", lblACT);
            LightheadActionSet ActionSet = Wire[idxWire].LightheadActionSetData
                    .Where(o => o.ShortLightGroup.Equals(chk.ShortLightGroup) && !o.LHObjName.Equals(strCodeName)).FirstOrDefault();
            if (ActionSet == null) return;

            // FlashID "62" is the same ID that SetActionTAFlashCmd assigns to GATSO heads with
            // colour order "1".
            bool IsFindGATSO = ActionSet.LHFlash != null && ActionSet.LHFlash.FlashID != null && ActionSet.LHFlash.FlashID.Equals("62");

            if (IsFindGATSO)
            {
                // Every field except ColorPlayOrder is non-null, so the reset overwrites the other
                // head's action, flash, group and delay and keeps its colour order.
                LightheadActionSet TMPActionSet = new LightheadActionSet();
                TMPActionSet.LHObjName = strCodeName;
                Flash FlashData = new Flash();
                FlashData.FlashType = FlashType.None;
                TMPActionSet.ActionAbbr = "";
                TMPActionSet.ActionType = "None";
                TMPActionSet.LHFlash = FlashData;
                TMPActionSet.LHGroup = Groups[0];
                TMPActionSet.LHDelay = "0";
                TMPActionSet.ShortLightGroup = chk.ShortLightGroup;
                FindGroupOtherShortGATSO(myCnv, TMPActionSet, idxWire);
            }
        }

        /// <summary>
        /// Uses the same search as CheckShortGATSO100, so it finds the same first other entry in
        /// the short light group. It writes the passed set into that entry and refreshes that
        /// head's action and colour labels.
        /// </summary>
        private void FindGroupOtherShortGATSO(Canvas Cnv, LightheadActionSet ActionSet, int IdxWire)
        {
            //Find selected existed lighthead action set
            int IdxActionSet = Wire[IdxWire].LightheadActionSetData.IndexOf(Wire[IdxWire].LightheadActionSetData.Where(X => X.ShortLightGroup.Equals(ActionSet.ShortLightGroup) && !X.LHObjName.Equals(ActionSet.LHObjName)).FirstOrDefault());

            if (IdxActionSet == -1)
            {
                return;

            }
            // The passed set is renamed to the other head, so the caller's object now carries that
            // head's name.
            ActionSet.LHObjName = Wire[IdxWire].LightheadActionSetData[IdxActionSet].LHObjName;
            Label lbl = Cnv.Children.OfType<Label>().Where(o => o.Name.Equals(ActionSet.LHObjName)).FirstOrDefault();
            Label lblColor = Cnv.Children.OfType<Label>().Where(o => o.Name.Equals(ActionSet.LHObjName.Replace(lblACT, lblCOLOR))).FirstOrDefault();
            // Nothing is stored unless both labels exist, so the entry and its labels always
            // change together.
            if (lbl == null || lblColor == null)
            {
                return;
            }
            SetLightheadActionSetData(ActionSet, IdxWire);
            // The colour label shows the colour order name with every "strColor " occurrence
            // removed.
            lblColor.Content = Wire[IdxWire].LightheadActionSetData[IdxActionSet].ColorPlayOrder.ColorOrderName.Replace(strColor + " ", "");
            lbl.Content = ActionSet.LHFlash.FlashAbbrName;
            lbl.Tag = ActionSet.ActionType;
        }



        /// <summary>
        /// Builds the wire's SetResult line and an LHSetResult line for each stored entry that has
        /// a matching box on the overview canvas.
        /// </summary>
        public void WireOverviewResult(ref Canvas pcnvOv, int pIWire)
        {
            bool IsFindWire = false;
            string strWireOutput = "Output : Disabled";
            string strDimGroupSet = "Dim Value : No Define";

            try
            {
                foreach (Wire pWire in Output1SelectedWires)
                {
                    // Output shows as enabled only when this wire's ID appears in
                    // Output1SelectedWires.
                    if (pWire.WireID == Wire[pIWire].WireID)
                    {
                        IsFindWire = true;
                        break;
                    }
                }
                if (IsFindWire) strWireOutput = "Output : Enabled";
                if (Wire[pIWire].DimGroupSet != null)
                    strDimGroupSet = "Dim Value : " + Wire[pIWire].DimGroupSet.DimGroupSetName;
                        
                // WireColor and WireName are appended with no separator. The result reads as
                // colour and name, then " : Output : Enabled" or "Disabled", then " / Dim Value :
                // " with the dim group set name or "No Define".
                Wire[pIWire].SetResult = new StringBuilder().Append(Wire[pIWire].WireColor)
                                                               .Append(Wire[pIWire].WireName)
                                                               .Append(" : ")
                                                               .Append(strWireOutput)
                                                               .Append(" / ")
                                                               .Append(strDimGroupSet)
                                                               .ToString();
          
                // Expects LightheadActionSetData to be non-null. Any exception in this method is
                // logged with the wire index and rethrown.
                for (int IActionSet = 0; IActionSet < Wire[pIWire].LightheadActionSetData.Count; IActionSet++)
                {
                    // The overview box name is the label name with lblACT replaced by "chkOV".
                    // Entries with no such box get a null LHSetResult.
                    string strCodeName = Wire[pIWire].LightheadActionSetData[IActionSet].LHObjName.Replace(lblACT, "chkOV");

                    LightCheckBox chkOvBoard = pcnvOv.Children.OfType<LightCheckBox>().Where(o => o.Name.Equals(strCodeName)).FirstOrDefault();
                    if (chkOvBoard == null)
                    {
                        Wire[pIWire].LightheadActionSetData[IActionSet].LHSetResult = null;
                        continue;
                    }

                    string strActionType = "No Define";
                    // Action types not listed here, and "None", keep the text "No Define".
                    switch (Wire[pIWire].LightheadActionSetData[IActionSet].ActionType)
                    {
                        case "OFF":
                            strActionType = Wire[pIWire].LightheadActionSetData[IActionSet].ActionType;
                            break;

                        // Gives text such as "Flash / Pattern:<pattern> / Phase:<group> /
                        // Delay:150 ms", with "No Define" in place of a missing pattern or group.
                        case "Flash":
                            strActionType = Wire[pIWire].LightheadActionSetData[IActionSet].LHFlash.FlashType.ToString();
                            if (Wire[pIWire].LightheadActionSetData[IActionSet].LHFlash != null)
                            {
                                strActionType = strActionType + " / Pattern:" + Wire[pIWire].LightheadActionSetData[IActionSet].LHFlash.FlashEngName;
                                
                            }
                            else
                                strActionType += " / Pattern:No Define";

                            if (Wire[pIWire].LightheadActionSetData[IActionSet].LHGroup != null)
                            {
                                strActionType = strActionType + " / Phase:" + Wire[pIWire].LightheadActionSetData[IActionSet].LHGroup.GroupName;

                            }
                            else
                                strActionType += " / Phase:No Define";

                            strActionType = strActionType + " / Delay:" + Wire[pIWire].LightheadActionSetData[IActionSet].LHDelay + " ms";
                            break;

                        // Bar and Pulse show only the flash type and pattern name, joined by a
                        // colon, with no phase or delay.
                        case "Bar":
                        case "Pulse":
                            strActionType = Wire[pIWire].LightheadActionSetData[IActionSet].LHFlash.FlashType.ToString();
                            strActionType = strActionType + ":" + Wire[pIWire].LightheadActionSetData[IActionSet].LHFlash.FlashEngName;
                            break;

                        case "TA":
                            strActionType = Wire[pIWire].LightheadActionSetData[IActionSet].LHFlash.FlashType.ToString();
                            // The TA line names the arrow of the entry's TA flash, followed by
                            // the pattern name.
                            strActionType = strActionType + ": " + Enum.GetName(typeof(TAArrow), Wire[pIWire].LightheadActionSetData[IActionSet].LHFlash.TAArrow) + ": ";
                            strActionType += Wire[pIWire].LightheadActionSetData[IActionSet].LHFlash.FlashEngName;
                            break;

                        case "None":
                            break;
                    }

                    // The line starts with the head name with lblACT removed. For an entry whose
                    // name is lblACT followed by X, with colour order name C and type OFF, the
                    // result is "X : C / Action:OFF". Without a colour order it reads "X : Color
                    // No Define / Action: OFF".
                    if (Wire[pIWire].LightheadActionSetData[IActionSet].ColorPlayOrder != null)
                    {
                        Wire[pIWire].LightheadActionSetData[IActionSet].LHSetResult = Wire[pIWire].LightheadActionSetData[IActionSet].LHObjName.Replace(lblACT, "") + " : " + Wire[pIWire].LightheadActionSetData[IActionSet].ColorPlayOrder.ColorOrderName + " / " + "Action:" + strActionType;
                    }
                    else
                        Wire[pIWire].LightheadActionSetData[IActionSet].LHSetResult = Wire[pIWire].LightheadActionSetData[IActionSet].LHObjName.Replace(lblACT, "") + " : Color No Define" + " / " + "Action: " + strActionType;
                }
            }
            catch (Exception ex)
            {
                log.Error("WireOverviewResult pIWire:" + pIWire + " , Error Message: " + ex.ToString());
                throw ex;
            }
        }

        /// <summary>
        /// Redraws the overview canvas passed as the parameter through
        /// DisplayOverviewLightbarAction. It does nothing when the parameter is not a Canvas or
        /// while CodeTriggered is true.
        /// </summary>
        public ICommand OverviewWireSelectionChanged
        {
            get
            {
                return new RelayCommand((param) =>
                {
                    Canvas pCnv = param as Canvas;
                    if (pCnv == null)
                        return;
                    if (CodeTriggered)
                        return;

                    DisplayOverviewLightbarAction(ref pCnv);
                });
            }
        }
        #endregion
    }
}
