/*
 * Manages the wire settings of the view model. It loads the wire lists for the selected series and
 * keeps their precedence order and sequence numbers. It sets default dim values and keeps each dim
 * value selectable in only one group. It applies colour play orders to the checked light heads on
 * a canvas, and it converts the chosen X/Y input wires to and from the two-digit hex slot codes
 * held in VWData. ReloadWire fills Wire, CbWire and VLWire, which the move commands,
 * SetColorOrderCmd and the VWData methods then read. ChangeWireSlotNo maps in both directions for
 * SetVWData and ReLoadVWData, and bPassVLWireSelectedChanged keeps VLWireSelectedChanged from
 * writing VWData while ReLoadVWData restores the picks.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using log4net;
using BindingLibrary;
using LightbarSetting.Models;
using LightbarSetting.Controls;
using System.Windows.Controls;
using System.Windows;
using System.Windows.Input;
using LightbarSetting.Functions;

namespace LightbarSetting.ViewModels
{
    public partial class WireViewModel:NotifyPropertyBase
    {
        /// <summary>
        /// Picks a fixed starting dim value in each of the first five dim groups by list position,
        /// then runs CheckDuplicateDimValue. It needs at least five groups, each with enough items
        /// at those positions; otherwise the out-of-range exception is logged and rethrown.
        /// </summary>
        void SetWiresDefaultValue()
        {
            try {
                _DimGroups[0].SelDimValue = _DimGroups[0].DimValueItems[9];
                _DimGroups[1].SelDimValue = _DimGroups[1].DimValueItems[2];
                _DimGroups[2].SelDimValue = _DimGroups[2].DimValueItems[3];
                _DimGroups[3].SelDimValue = _DimGroups[3].DimValueItems[5];
                _DimGroups[4].SelDimValue = _DimGroups[4].DimValueItems[7];
                // The dedupe runs only after all five picks, because the items hidden in each
                // group depend on the selections in every other group.
                CheckDuplicateDimValue();
            } catch (Exception ex) {
                log.Error("SetWiresDefaultValue " + ex.ToString());
                throw ex;
            }
        }
        /// <summary>
        /// Resets the configuration inputs. The selected-wire lists are emptied and the single
        /// picks set to null. Ambient light and delay go to their first entries, LHDelay and the
        /// action index to 0, and the TA arrow to Left. CodeTriggered is cleared. AmbientLightData
        /// and DelayData must each hold at least one item.
        /// </summary>
        public void Ini()
        {
            Output1SelectedWires.Clear();
            OverviewSelectedWires.Clear();
            PrecedenceSelectedWire = null;
            SelectedOutput2 = null;
            SelectedAmbientLight = AmbientLightData[0];
            SelectedDelay = DelayData[0];
            SelectedGroup = null;
            SelectedLHFlash = null;
            LHDelay = 0;
            SelectedTAFlash = null;
            TAArrow = (int)Models.TAArrow.Left;
            ActionSelectIdx = 0;
            CodeTriggered = false;
        }

        public void ReloadWire()
        {
            // Three lists are built from the same series and template. Wire is the precedence
            // list, ordered by WireSeq. CbWire is the configuration combo, which leaves out "Light
            // Sensor" and is ordered by Sort. VLWire is the source for the X/Y pickers.
            Wire = wm.GetWires(SelSeries.SeriesKey, RecordTemplate);
            CbWire = new ObservableCollection<Wire>(wm.GetWires(SelSeries.SeriesKey, RecordTemplate).Where(o => o.WireName.Equals("Light Sensor") == false).OrderBy(x => x.Sort));
            VLWire = wm.GetWires(SelSeries.SeriesKey, RecordTemplate);
            // WireMoveUp and WireMoveDown keep WireSeq equal to the list position plus 1.
            Wire = new ObservableCollection<Wire>(Wire.OrderBy(x => x.WireSeq));
            // Every wire shares the view model's DimGroups collection as its DimGroupData.
            foreach (Wire w in Wire) {
                w.DimGroupData = DimGroups;
            }
            // Each wire starts on the first dim group and on its own first input set, and W3 alone
            // starts on the third group. The view model's ConfigSelectedInputSet is overwritten on
            // each pass, so it ends up as the last wire's first input set. Needs at least three
            // dim groups and a non-empty InputSetData on every wire.
            foreach(Wire w in Wire) {
                w.DimGroupSet = _DimGroups[0];
                w.ConfigSelectedInputSet = w.InputSetData[0];
                ConfigSelectedInputSet = w.InputSetData[0];
                if (w.WireID == "W3")
                    w.DimGroupSet = _DimGroups[2];
            }
            // Throws if CbWire is empty, for example when "Light Sensor" is the only wire
            // returned.
            ConfigSelectedWire = CbWire[0];
        }

        /// <summary>
        /// For each dim group, first makes all items visible, then hides any item whose
        /// DimValueItemID matches the value selected in another group. A value picked in one group
        /// therefore can't be picked in a second, while a group's own pick stays visible in its own
        /// list. For example, if group 1 has selected the item with ID 3, the item with ID 3 is
        /// hidden in every other group. Errors are logged and rethrown.
        /// </summary>
        public void CheckDuplicateDimValue()
        {
            try {
                for (int i = 0; i < DimGroups.Count; i++) {
                    for (int j = 0; j < DimGroups[i].DimValueItems.Count; j++) {
                        DimGroups[i].DimValueItems[j].ShowIn = true;
                    }
                    for (int iOtherGroup = 0; iOtherGroup < DimGroups.Count; iOtherGroup++) {
                        // Other groups with no item list or no selection hide nothing.
                        if ((i != iOtherGroup) && (DimGroups[iOtherGroup].DimValueItems != null) && (DimGroups[iOtherGroup].SelDimValue != null)) {
                            // FirstOrDefault gives null when this group has no item with that ID.
                            // IndexOf(null) then yields -1, so nothing is hidden.
                            var _i = DimGroups[i].DimValueItems.IndexOf(DimGroups[i].DimValueItems.Where(x => x.DimValueItemID == DimGroups[iOtherGroup].SelDimValue.DimValueItemID).FirstOrDefault());
                            if (_i > -1) {
                                DimGroups[i].DimValueItems[_i].ShowIn = false;
                            }
                        }
                    }
                    // DimGroupValue mirrors the selected item's name. A group with no selection
                    // keeps its previous DimGroupValue.
                    if (DimGroups[i].SelDimValue != null)
                        DimGroups[i].DimGroupValue = DimGroups[i].SelDimValue.DimValueItemName;
                }
            } catch (Exception ex) {
                log.Error("CheckDuplicateDimValue " + ex.ToString());
                throw ex;
            }
        }

        /// <summary>
        /// Moves PrecedenceSelectedWire one place earlier in Wire. The guard reads WireSeq, so it
        /// relies on WireSeq staying equal to the list position plus 1, and the first wire (WireSeq
        /// 1) can't move up. A new RelayCommand is built on each get.
        /// </summary>
        public ICommand WireMoveUp
        {
            get
            {
                return new RelayCommand((parameter) =>
                {
                    try {
                        if ((PrecedenceSelectedWire != null) && (PrecedenceSelectedWire.WireSeq > 1)) {
                            Wire w = PrecedenceSelectedWire;
                            Wire cur = ConfigSelectedWire;
                            string wireID = w.WireID;
                            // Positions are looked up by WireID before the list is changed, so the
                            // membership checks on the selected-wire lists reflect the state
                            // before the move.
                            int _index = Wire.IndexOf(Wire.Where(X => X.WireID == wireID).FirstOrDefault());
                            int _indexOutput1 = Output1SelectedWires.IndexOf(Output1SelectedWires.Where(X => X.WireID == wireID).FirstOrDefault());
                            int _indexOverview = OverviewSelectedWires.IndexOf(OverviewSelectedWires.Where(X => X.WireID == wireID).FirstOrDefault());
                            if (_index > -1) {
                                w = Wire[_index];
                                Wire.RemoveAt(_index);
                                // For example, a wire at index 2 (WireSeq 3) is removed and
                                // reinserted at index 1, and the wire that was at index 1 slides
                                // to index 2.
                                Wire.Insert(_index - 1, w);
                                PrecedenceSelectedWire = w;
                                // Only the two swapped wires get new numbers. In the example, the
                                // wire now at index 2 gets WireSeq 3 and the moved wire at index 1
                                // gets WireSeq 2.
                                Wire[_index].WireSeq = _index + 1;
                                Wire[_index - 1].WireSeq = _index;

                                // Wire[_index - 1] is the moved wire itself, so a configuration
                                // selection on it is set to the same wire again. A null
                                // ConfigSelectedWire makes this read throw, and the exception is
                                // logged and rethrown.
                                if (cur.WireID == wireID) {
                                    ConfigSelectedWire = Wire[_index - 1];
                                }
                                // If the moved wire was in Output1SelectedWires or
                                // OverviewSelectedWires before the move, it is added to that list
                                // again.
                                if (_indexOutput1 > -1) {
                                    Output1SelectedWires.Add(Wire[_index - 1]);
                                }
                                if (_indexOverview > -1) {
                                    OverviewSelectedWires.Add(Wire[_index - 1]);
                                }
                            }
                        }
                    } catch (Exception ex) {
                        log.Error("WireMoveUp " + ex.ToString());
                        throw ex;
                    }
                });
            }
        }

        /// <summary>
        /// Moves the selected wire one place later, the mirror of WireMoveUp, and the last wire
        /// (WireSeq equal to Wire.Count) can't move down. Unlike WireMoveUp, the wire reinserted is
        /// PrecedenceSelectedWire itself rather than the list entry found by WireID.
        /// </summary>
        public ICommand WireMoveDown
        {
            get
            {
                return new RelayCommand((parameter) =>
                {
                    try {
                        if ((PrecedenceSelectedWire != null) && (PrecedenceSelectedWire.WireSeq < Wire.Count)) {
                            Wire w = PrecedenceSelectedWire;
                            Wire cur = ConfigSelectedWire;
                            string wireID = w.WireID;
                            int _index = Wire.IndexOf(Wire.Where(X => X.WireID == wireID).FirstOrDefault());
                            int _indexOutput1 = Output1SelectedWires.IndexOf(Output1SelectedWires.Where(X => X.WireID == wireID).FirstOrDefault());
                            int _indexOverview = OverviewSelectedWires.IndexOf(OverviewSelectedWires.Where(X => X.WireID == wireID).FirstOrDefault());
                            if (_index > -1) {
                                Wire.RemoveAt(_index);
                                Wire.Insert(_index + 1, w);
                                PrecedenceSelectedWire = w;
                                // For example, moving down from index 1: the wire that was at
                                // index 2 now sits at index 1 with WireSeq 2, and the moved wire
                                // at index 2 gets WireSeq 3.
                                Wire[_index].WireSeq = _index + 1;
                                Wire[_index + 1].WireSeq = _index + 2;

                                if (cur.WireID == wireID) {
                                    ConfigSelectedWire = Wire[_index + 1];
                                }
                                if (_indexOutput1 > -1) {
                                    Output1SelectedWires.Add(Wire[_index + 1]);
                                }
                                if (_indexOverview > -1) {
                                    OverviewSelectedWires.Add(Wire[_index + 1]);
                                }
                            }
                        }
                    } catch (Exception ex) {
                        log.Error("WireMoveDown " + ex.ToString());
                        throw ex;
                    }
                });
            }
        }

        /// <summary>
        /// Applies the colour play order named by a radio button to every checked light head on a
        /// canvas, for ConfigSelectedWire. The parameter must be an object array holding the Canvas
        /// and then the RadioButton. For each checked LightCheckBox, the command updates the
        /// matching colour label and creates or updates the wire's action set for that head.
        /// Afterwards the chosen order is the only one with SelFlag set. Errors are logged and
        /// rethrown.
        /// </summary>
        public ICommand SetColorOrderCmd
        {
            get
            {
                return new RelayCommand((param) =>
                {
                    try {
                        string strColorOrder = string.Empty;
                        object[] array = (object[])param;
                        Canvas cv = (Canvas)array[0];
                        RadioButton rdo = (RadioButton)array[1];
                        strColorOrder = rdo.Content.ToString();

                        if (cv == null)
                            return;
                        if (rdo == null)
                            return;
                        if (ConfigSelectedWire == null)
                            return;
                        
                        // The configuration wire is found by WireID, and the action sets are
                        // written on that Wire entry. An unknown ID ends the command with no
                        // changes.
                        int _i = Wire.IndexOf(Wire.Where(X => X.WireID == ConfigSelectedWire.WireID).FirstOrDefault());
                        if (_i == -1)
                            return;

                        foreach (LightCheckBox chk in cv.Children.OfType<LightCheckBox>())
                        {
                            if (chk.IsChecked == true)
                            {
                                string strObjName;
                                // The label name comes from swapping the "chk" part of the check
                                // box name for lblCOLOR, and a check box with no such label is
                                // skipped. The action set key strObjName then swaps lblCOLOR for
                                // lblACT in the label name, so each light head holds at most one
                                // entry per wire.
                                var oLabel = cv.Children.OfType<Label>().FirstOrDefault(o => o.Name.Equals(chk.Name.Replace("chk", lblCOLOR)));
                                if (oLabel != null) 
                                {
                                    // The label shows the radio text with the strColor prefix and
                                    // its following space removed.
                                    oLabel.Content = rdo.Content.ToString().Replace(strColor + " ", "");
                                    strObjName = oLabel.Name.Replace(lblCOLOR, lblACT);
                                    
                                    // The radio text must equal a ColorOrderName. Otherwise _color
                                    // is -1, the indexing below throws, and the exception is
                                    // logged and rethrown.
                                    int _color = ColorPlayOrderData.IndexOf(ColorPlayOrderData.Where(X => X.ColorOrderName == rdo.Content.ToString()).FirstOrDefault());
                                    // A wire with no action sets gets a new collection holding
                                    // just this head's entry. A wire that has a collection gets a
                                    // new entry added, or its existing entry's colour order
                                    // replaced.
                                    if (Wire[_i].LightheadActionSetData == null)
                                    {
                                        var oLightheadActionSet = new LightheadActionSet();
                                        oLightheadActionSet.LHObjName = strObjName;
                                        oLightheadActionSet.ColorPlayOrder = ColorPlayOrderData[_color];
                                        Wire[_i].LightheadActionSetData = new ObservableCollection<LightheadActionSet> { oLightheadActionSet };
                                    }
                                    else
                                    {
                                        int _j = Wire[_i].LightheadActionSetData.IndexOf(Wire[_i].LightheadActionSetData.Where(X => X.LHObjName == strObjName).FirstOrDefault());
                                        if (_j == -1)
                                        {
                                            var oLightheadActionSet = new LightheadActionSet();
                                            oLightheadActionSet.LHObjName = strObjName;
                                            oLightheadActionSet.ColorPlayOrder = ColorPlayOrderData[_color];
                                            Wire[_i].LightheadActionSetData.Add(oLightheadActionSet);
                                        }
                                        else
                                        {
                                            // The GATSO checks run only for an entry that already
                                            // existed. New entries get only a name and a colour
                                            // order here and are not checked.
                                            Wire[_i].LightheadActionSetData[_j].ColorPlayOrder = ColorPlayOrderData[_color];
                                            // A GATSO head has two rules, matched by order ID, so
                                            // "Colour" names count too. A TA flash is allowed
                                            // only on "Color 2". Flash 62 is allowed only on
                                            // "Color 1". When the colour changes and breaks one of
                                            // these rules, the action is reset to None, the first
                                            // group and delay "0". On "Color 1" the action is
                                            // replaced with flash 62.
                                            if ((chk.Content.Equals("GATSO")) && (Wire[_i].LightheadActionSetData[_j].LHFlash != null))
                                            {
                                                //flashtype = ta, not color 2
                                                if (((Wire[_i].LightheadActionSetData[_j].LHFlash.FlashType.Equals(FlashType.TA)) && (Wire[_i].LightheadActionSetData[_j].ColorPlayOrder.ColorOrderID.Equals("2") == false)))
                                                {
                                                    // The action is first reset to a None flash. TagStr
                                                    // stays empty unless the order is Color 1, where
                                                    // flash 62 replaces the None flash.
                                                    var FlashItem = new Models.Flash();
                                                    FlashItem.FlashType = FlashType.None;
                                                    string TagStr = "";
                                                    Wire[_i].LightheadActionSetData[_j].LHFlash = FlashItem;
                                                    Wire[_i].LightheadActionSetData[_j].ActionAbbr = "";
                                                    Wire[_i].LightheadActionSetData[_j].ActionType = "None";
                                                    Wire[_i].LightheadActionSetData[_j].LHGroup = Groups[0];
                                                    Wire[_i].LightheadActionSetData[_j].LHDelay = "0";
                                                    // Flash 62 must exist in LHFlashOriginalData;
                                                    // otherwise FlashItem is null and reading its name
                                                    // throws.
                                                    if (Wire[_i].LightheadActionSetData[_j].ColorPlayOrder.ColorOrderID.Equals("1"))
                                                    {
                                                        FlashItem = LHFlashOriginalData.Where(o => o.FlashID.Equals("62")).FirstOrDefault();
                                                        Wire[_i].LightheadActionSetData[_j].LHFlash = FlashItem;
                                                        Wire[_i].LightheadActionSetData[_j].ActionAbbr = FlashItem.FlashAbbrName;
                                                        Wire[_i].LightheadActionSetData[_j].ActionType = FlashItem.FlashType.ToString();
                                                        TagStr = FlashItem.FlashAbbrName;
                                                    }
                                                    // The action label name comes from swapping "chk"
                                                    // for lblACT in the check box name, and that label
                                                    // must exist. It shows the flash abbreviation on
                                                    // Color 1 and nothing otherwise, and its Tag is
                                                    // "FlashType" in both cases.
                                                    var oLabelAction = cv.Children.OfType<Label>().FirstOrDefault(o => o.Name.Equals(chk.Name.Replace("chk", lblACT)));
                                                    oLabelAction.Content = TagStr;
                                                    oLabelAction.Tag = "FlashType";
                                                }
                                                //flashtype = Flash , flash id = 62
                                                if (((Wire[_i].LightheadActionSetData[_j].LHFlash.FlashType.Equals(FlashType.Flash)) && (Wire[_i].LightheadActionSetData[_j].LHFlash.FlashID.Equals("62"))) && (Wire[_i].LightheadActionSetData[_j].ColorPlayOrder.ColorOrderID.Equals("1") == false))
                                                {
                                                    // This check reads the LHFlash that the TA branch
                                                    // may have just replaced. That branch puts flash 62
                                                    // only on Color 1, which this check leaves alone, so
                                                    // it never undoes that replacement.
                                                    var FlashItem = new Models.Flash();
                                                    FlashItem.FlashType = FlashType.None;
                                                    Wire[_i].LightheadActionSetData[_j].LHFlash = FlashItem;
                                                    Wire[_i].LightheadActionSetData[_j].ActionAbbr = "";
                                                    Wire[_i].LightheadActionSetData[_j].ActionType = "None";
                                                    Wire[_i].LightheadActionSetData[_j].LHGroup = Groups[0];
                                                    Wire[_i].LightheadActionSetData[_j].LHDelay = "0";

                                                    // Unlike the TA branch, this branch clears the label
                                                    // and tags it "None".
                                                    var oLabelAction = cv.Children.OfType<Label>().FirstOrDefault(o => o.Name.Equals(chk.Name.Replace("chk", lblACT)));
                                                    oLabelAction.Content = "";
                                                    oLabelAction.Tag = "None";
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        // Runs after the loop even when no box is checked, so the radio's order is
                        // marked as selected whenever the command gets past the early returns.
                        CleanColorOrderOption();
                        // Uses strColorOrder, which was read from the radio before the loop.
                        var oColorPlayOrder = ColorPlayOrderData.Where(x => x.ColorOrderName == strColorOrder).FirstOrDefault();
                        if (oColorPlayOrder != null)
                        {
                            oColorPlayOrder.SelFlag = true;
                        }
                    } catch (Exception ex) {
                        log.Error("SetColorOrderCmd " + ex.ToString());
                        throw ex;
                    }
                });
            }
        }

        /// <summary>
        /// Clears SelFlag on every colour play order, then gives ColorPlayOrderData a new
        /// collection with the same items in the same order. Only the collection instance changes.
        /// </summary>
        public void CleanColorOrderOption()
        {
            foreach (ColorPlayOrder c in ColorPlayOrderData)
            {
                c.SelFlag = false;
            }
            ColorPlayOrderData = new ObservableCollection<ColorPlayOrder>(ColorPlayOrderData);
        }
        
        /// <summary>
        /// Stores the passed canvas in cv_Step3 before the CodeTriggered check, so the canvas is
        /// kept even when the label refresh is skipped. A parameter that isn't a Canvas stores
        /// null. Errors are only logged, not rethrown.
        /// </summary>
        public ICommand WireSelectedChanged
        {
            get
            {
                return new RelayCommand((param) =>
                {
                    try {
                        Canvas cv = param as Canvas;
                        cv_Step3 = cv;

                        if(CodeTriggered)
                            return;

                        RefreshActionLbl(cv);

                    } catch (Exception ex) {
                        log.Error("WireSelectedChanged " + ex.ToString());
                    }
                });
            }
        }
        
        /// <summary>
        /// Maps a wire number to the slot number used in VWData. For LR1_FIT, LRDN_FIT, LRDN and
        /// Undefined (as SetPreViewData mirrors them), wires 1..8 are mirrored: 1 becomes 8, 3
        /// becomes 6, 8 becomes 1. Higher numbers pass through.
        /// The mapping is its own inverse, so ReLoadVWData can use the same call to turn a stored
        /// slot back into a wire number. LRDN_FIT_PLUS keeps the number. Any other series returns
        /// 0, and an exception returns -1.
        /// </summary>
        int ChangeWireSlotNo(SeriesKey seriesKey, int original)
        {
            // Any series not named in the switch leaves the result at 0.
            int result = 0;
            try
            {
                switch (seriesKey)
                {
                    case SeriesKey.LR1_FIT:
                    case SeriesKey.LRDN_FIT:
                    case SeriesKey.Undefined:
                    case SeriesKey.LRDN:
                        {
                            // An input of 0, as parsed from a null or "00" code, maps to 9.
                            if (original <= 8)
                                result = 9 - original;
                            else
                                result = original;
                            break;
                        }
                    case SeriesKey.LRDN_FIT_PLUS:
                        {
                            result = original;
                            break;
                        }
                }
            }
            catch (Exception ex)
            {
                log.Error("ChangeWireSlotNo " + ex.ToString());
                result = -1;
            }
            return result;
        }

        /// <summary>
        /// Makes one wire unavailable to the X/Y pickers and all others available: W9 under
        /// LRDN_FIT_PLUS and W17 otherwise. It then rewrites VWData from the current picks. It
        /// returns at once while bPassVLWireSelectedChanged is set, and errors are only logged.
        /// </summary>
        public ICommand VLWireSelectedChanged
        {
            get
            {
                return new RelayCommand((param) =>
                {
                    try {
                        if (bPassVLWireSelectedChanged)
                            return;

                        string strWireName = "";
                        switch (SelSeries.SeriesKey)
                        {
                            case SeriesKey.LRDN_FIT_PLUS:
                                {
                                    strWireName = "W9";
                                    break;
                                }
                            default:
                                {
                                    strWireName = "W17";
                                    break;
                                }
                        }
                        foreach (var item in VLWire)
                        {
                            if (item.WireID.Equals(strWireName))
                                item.EnableInInputWires = false;
                            else
                                item.EnableInInputWires = true;
                        }
                        // The new collection holds the same items, so only the instance changes.
                        VLWire = new ObservableCollection<Wire>(VLWire);

                        // Runs after the enabling pass, so that pass doesn't undo SetVWData
                        // marking the picked X and Y wires unavailable.
                        SetVWData();

                    } catch (Exception ex) {
                        log.Error("VLWireSelectedChanged " + ex.ToString());
                    }
                });
            }
        }
        /// <summary>
        /// Writes the current X and Y picks into VWData as two-digit uppercase hex slot codes and
        /// marks each picked wire unavailable. Picks are matched in VLWire by WireName, and the
        /// number used is the WireID without "W". For example, W3 under LR1_FIT maps to 9 - 3 = 6
        /// and is stored as "06", while W12 under LRDN_FIT_PLUS stays 12 and is stored as "0C".
        /// Does nothing when VWData is null.
        /// </summary>
        void SetVWData()
        {
            try
            {
                if (VWData != null)
                {
                    if (ConfigSelectedWireX != null) {
                        // A pick whose name isn't in VLWire gives null here, and the next line
                        // throws; the exception is only logged.
                        var wireX = VLWire.Where(x => x.WireName == ConfigSelectedWireX.WireName).FirstOrDefault();
                        wireX.EnableInInputWires = false;
                        VWData.WireX = ChangeWireSlotNo(SelSeries.SeriesKey, Convert.ToInt32(wireX.WireID.Replace("W", ""))).ToString("X2");
                    }
                    if (ConfigSelectedWireY != null) {
                        var wireY = VLWire.Where(x => x.WireName == ConfigSelectedWireY.WireName).FirstOrDefault();
                        wireY.EnableInInputWires = false;
                        VWData.WireY = ChangeWireSlotNo(SelSeries.SeriesKey, Convert.ToInt32(wireY.WireID.Replace("W", ""))).ToString("X2");
                    }
                    // IsEnable tests the stored codes, not the picks, so a code written earlier
                    // still counts when that axis's pick is now null.
                    if ((VWData.WireX != null) && (VWData.WireY != null))
                        VWData.IsEnable = "01";
                    else
                        VWData.IsEnable = "00";
                }
            }
            catch (Exception ex)
            {
                log.Error("SetVWData " + ex.ToString());
            }
        }

        /// <summary>
        /// Restores the X and Y picks from the hex codes in VWData, the reverse of SetVWData. For
        /// each axis, the old pick is made available again and the code is parsed and passed back
        /// through ChangeWireSlotNo. The wire with the resulting ID becomes the new pick and is
        /// made unavailable.
        /// </summary>
        public void ReLoadVWData()
        {
            try
            {
                if (VWData != null)
                {
                    // While the flag is set, VLWireSelectedChanged returns at once. So if the
                    // assignments below raise it, VWData isn't rewritten while the picks are being
                    // restored.
                    bPassVLWireSelectedChanged = true;
                    int TempWireX_Index = -1;
                    if (ConfigSelectedWireX != null)
                    {
                        ConfigSelectedWireX.EnableInInputWires = true;
                    }
                    // WireX is stored as two hex digits, so it is parsed base 16. For example,
                    // "06" under LR1_FIT gives 9 - 6 = 3, and the wire looked up is "W3". A null
                    // WireX parses to 0 and maps to 9, or to 0 under LRDN_FIT_PLUS, where no wire
                    // is found and X is left unpicked.
                    TempWireX_Index = ChangeWireSlotNo(SelSeries.SeriesKey, Convert.ToInt32(VWData.WireX, 16));
                    // ChangeWireSlotNo returns -1 only when it fails. The old pick is then kept,
                    // though it has already been made available again.
                    if (TempWireX_Index != -1)
                    {
                        ConfigSelectedWireX = VLWire.Where(x => x.WireID == "W" + TempWireX_Index.ToString()).FirstOrDefault();
                        if (ConfigSelectedWireX != null) ConfigSelectedWireX.EnableInInputWires = false;
                    }
                    int TempWireY_Index = -1;
                    if (ConfigSelectedWireY != null)
                    {
                        ConfigSelectedWireY.EnableInInputWires = true;
                    }
                    // A code that isn't valid hex throws here. The catch logs it and clears the
                    // flag, and Y is left unrestored.
                    TempWireY_Index = ChangeWireSlotNo(SelSeries.SeriesKey, Convert.ToInt32(VWData.WireY, 16));
                    if (TempWireY_Index != -1)
                    {
                        ConfigSelectedWireY = VLWire.Where(x => x.WireID == "W" + TempWireY_Index.ToString()).FirstOrDefault();
                        if (ConfigSelectedWireY != null) ConfigSelectedWireY.EnableInInputWires = false;
                    }

                    bPassVLWireSelectedChanged = false;
                }

            }
            catch (Exception ex)
            {
                // The flag is also cleared here, so a failure can't leave VLWireSelectedChanged
                // blocked.
                bPassVLWireSelectedChanged = false;
                log.Error("ReLoadVWData " + ex.ToString());
            }
        }

        /// <summary>
        /// Picks the X and Y wires by WireID, not WireName, then lets SetVWData write their codes
        /// into VWData. An ID missing from VLWire gives a null pick, and that axis's code keeps its
        /// previous value. Does nothing when VWData is null.
        /// </summary>
        public void SetVWData_Default(string WireX_ID, string WireY_ID)
        {
            try
            {
                if (VWData != null)
                {
                    ConfigSelectedWireX = VLWire.Where(x => x.WireID == WireX_ID).FirstOrDefault();
                    ConfigSelectedWireY = VLWire.Where(x => x.WireID == WireY_ID).FirstOrDefault();
                    SetVWData();
                }

            }
            catch (Exception ex)
            {
                log.Error("SetVWData_Default " + ex.ToString());
            }
        }
    }
}
