/*
 * Turns user selections into per-head actions for the selected wire and paints them onto the
 * lighthead diagram canvas. Each command receives an object array whose first item is the Canvas.
 * It finds the entry in Wire whose WireID matches ConfigSelectedWire, builds a LightheadActionSet
 * and stores it through SetLightheadActionSetData, then writes the abbreviation and type into the
 * matching action label's Content and Tag. Heads and labels are paired by name: a checkbox named
 * with "chk" corresponds to the label with lblACT in its place, and lblCOLOR labels show the color
 * order. RefreshActionLbl rebuilds the labels from stored data while CodeTriggered is set, and
 * every command checks that flag so changes made by code do not re-enter them.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using BindingLibrary;
using log4net;
using LightbarSetting.Controls;
using LightbarSetting.Models;
using LightbarSetting.Views;

namespace LightbarSetting.ViewModels
{
    public partial class WireViewModel : NotifyPropertyBase
    {
        #region Wire Config
        /// <summary>
        /// Resets the canvas to match ConfigSelectedWire. It unchecks the lblLIGHT-named
        /// checkboxes, blanks every color and action label, then refills the labels from
        /// LightheadActionSetData. MinColorQty and ActionSelectIdx are reset to 0 and -1 as part of
        /// the refresh.
        /// </summary>
        public void RefreshActionLbl(Canvas pCanvas)
        {
            // CodeTriggered is raised for the whole refresh because unchecking boxes and rewriting
            // labels can fire the commands below, and each of them returns at once while it is
            // true.
            CodeTriggered = true;
            // FlashType.None reaches the default case, clearing every flash, group, delay and TA
            // arrow selection.
            ClearSelectedFlash(FlashType.None);
            MinColorQty = 0;
            ActionSelectIdx = -1;
            try
            {

                // The prefix test needs a name longer than eight characters whose first eight
                // equal lblLIGHT. A name that is exactly the prefix never matches, and neither
                // does any name if the constant has another length.
                foreach (LightCheckBox chk in pCanvas.Children.OfType<LightCheckBox>().Where(o => (o.Name.Length > 8) && (o.Name.Substring(0, 8)).Equals(lblLIGHT)))
                {
                    chk.IsChecked = false;
                }

                foreach (Label lbl in pCanvas.Children.OfType<Label>().Where(o => ((o.Name.Length > 8) && (o.Name.Substring(0, 8)).Equals(lblCOLOR))))
                {
                    lbl.Content = "";
                }

                // The same test with a six-character prefix selects the action labels.
                foreach (Label lbl in pCanvas.Children.OfType<Label>().Where(o => ((o.Name.Length > 6) && (o.Name.Substring(0, 6)).Equals(lblACT))))
                {
                    lbl.Content = "";
                }

                // Labels are refilled only when the selected wire has at least one stored action;
                // otherwise they stay blank from the clearing above.
                if (ConfigSelectedWire != null && ConfigSelectedWire.LightheadActionSetData != null && ConfigSelectedWire.LightheadActionSetData.Count > 0)
                {
                    // One pass over all labels fills both the color labels and the action labels.
                    foreach (Label lbl in pCanvas.Children.OfType<Label>())
                    {
                        if ((lbl.Name.Length > 8) && (lbl.Name.Substring(0, 8)).Equals(lblCOLOR) && (ConfigSelectedWire != null && ConfigSelectedWire.LightheadActionSetData != null && ConfigSelectedWire.LightheadActionSetData.Count > 0))
                        {
                            // Stored entries are keyed by action label name, so the color label's
                            // name is mapped to its action label by swapping lblCOLOR for lblACT
                            // before the lookup.
                            string strObjName = lbl.Name.Replace(lblCOLOR, lblACT);
                            // When no entry has this LHObjName, FirstOrDefault gives null, which
                            // IndexOf reports as -1 when the list holds no null entries, and the
                            // label is skipped.
                            int indx = ConfigSelectedWire.LightheadActionSetData.IndexOf(ConfigSelectedWire.LightheadActionSetData.Where(X => X.LHObjName == strObjName).FirstOrDefault());
                            // Heads without a ColorPlayOrder keep the blank content set above.
                            if (indx != -1 && ConfigSelectedWire.LightheadActionSetData[indx].ColorPlayOrder != null)
                            {
                                // The color name is shown with strColor and its following space
                                // removed; Replace removes every occurrence, not only a leading
                                // one.
                                lbl.Content = ConfigSelectedWire.LightheadActionSetData[indx].ColorPlayOrder.ColorOrderName.Replace(strColor + " ", "");
                            }
                        }

                        if ((lbl.Name.Length > 6) && (lbl.Name.Substring(0, 6)).Equals(lblACT))
                        {
                            // Action labels are looked up by their own name, which is the
                            // LHObjName the commands store.
                            int indx = ConfigSelectedWire.LightheadActionSetData.IndexOf(ConfigSelectedWire.LightheadActionSetData.Where(X => X.LHObjName == lbl.Name).FirstOrDefault());
                            if (indx != -1)
                            {

                                // Every listed case falls into the default branch, so all action
                                // types are shown the same way: the abbreviation as Content and
                                // the type string as Tag.
                                switch (ConfigSelectedWire.LightheadActionSetData[indx].ActionType)
                                {
                                    case "TA":
                                    case "Bar":
                                    case "Pulse":
                                    case "None":
                                    case "OFF":
                                    case "Flash":
                                    default:
                                        lbl.Content = ConfigSelectedWire.LightheadActionSetData[indx].ActionAbbr;
                                        lbl.Tag = ConfigSelectedWire.LightheadActionSetData[indx].ActionType;
                                        break;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are logged with the method name and rethrown to the caller.
                log.Error("RefreshActionLbl " + ex.ToString());
                throw ex;
            }
            CodeTriggered = false;
        }

        /// <summary>
        /// Applies "None" or "OFF" to every visible, checked head whose checkbox content is not
        /// "X". The parameter must be an object array holding the Canvas and the RadioButton whose
        /// Tag names the action. A new RelayCommand is built on each property read.
        /// </summary>
        public ICommand SetActionNoFlashCmd
        {
            get
            {
                return new RelayCommand(param =>
                {
                    try
                    {
                        // The record template defaults to CU and becomes BU only for the
                        // LRDN_FIT_PLUS series. It is assigned before any guard, so RecordTemplate
                        // changes even when the command then returns early.
                        DefaultType.type template = DefaultType.type.CU;
                        if (SelSeries.SeriesKey.Equals(SeriesKey.LRDN_FIT_PLUS)) template = DefaultType.type.BU;
                        RecordTemplate = template;
                        // A parameter that is not an object array, or items of other types, make
                        // these casts throw; the exception is logged and rethrown.
                        var arrParam = (object[])param;

                        Canvas pCanvas = (Canvas)arrParam[0];
                        RadioButton radioButton = (RadioButton)arrParam[1];

                        if (pCanvas == null) return;
                        if (radioButton == null) return;

                        // This flag is set while RefreshActionLbl rewrites the canvas, so checkbox
                        // changes made by code do not apply actions.
                        if (CodeTriggered) return;

                        if (ConfigSelectedWire == null) return;
                        // SetLightheadActionSetData receives the index into Wire, not the selected
                        // object. If the selected wire's WireID is not found in Wire, the command
                        // stops here.
                        int wireIndex = Wire.IndexOf(Wire.Where(X => X.WireID == ConfigSelectedWire.WireID).FirstOrDefault());

                        if (wireIndex == -1) return;

                        // The default branch clears all flash selections, since neither none nor
                        // off uses a flash.
                        ClearSelectedFlash(FlashType.None);
                        foreach (LightCheckBox chk in pCanvas.Children.OfType<LightCheckBox>().Where(o => o.Visibility.Equals(Visibility.Visible) == true))
                        {
                            // Checkboxes showing "X" are excluded, and hidden ones were already
                            // filtered out.
                            if (chk.IsChecked == true && chk.Content.ToString() != "X")
                            {
                                // A checkbox named "chk" plus a suffix pairs with the label named
                                // lblACT plus the same suffix. Replace swaps every "chk" in the
                                // name, and a checkbox with no matching label is skipped.
                                string objName = chk.Name.Replace("chk", lblACT);
                                Label lblX = pCanvas.Children.OfType<Label>().Where(o => o.Name.Equals(objName)).FirstOrDefault();
                                LightheadActionSet LHActSet;

                                if (lblX != null)
                                {
                                    LHActSet = new LightheadActionSet();
                                    LHActSet.LHObjName = lblX.Name;
                                    Flash newStatus = new Flash();
                                    // Only the "None" and "OFF" tags fill the action fields and
                                    // the label; any other tag leaves them at their defaults while
                                    // the entry is still stored below.
                                    switch (radioButton.Tag as string)
                                    {
                                        case "None":
                                            {
                                                newStatus.FlashType = FlashType.None;
                                                LHActSet.ActionAbbr = "";
                                                LHActSet.ActionType = "None";
                                                lblX.Content = "";
                                                lblX.Tag = "None";

                                                break;
                                            }

                                        case "OFF":
                                            {
                                                newStatus.FlashType = FlashType.OFF;
                                                LHActSet.ActionAbbr = "Off";
                                                LHActSet.ActionType = "OFF";
                                                lblX.Content = "Off";
                                                lblX.Tag = "OFF";
                                                break;
                                            }
                                    }

                                    // Every no-flash entry uses the first group and a delay of
                                    // "0".
                                    LHActSet.LHFlash = newStatus;
                                    LHActSet.LHGroup = Groups[0];
                                    LHActSet.LHDelay = "0";

                                    // The label has already been updated when the entry is stored;
                                    // an exception here ends the whole loop through the outer
                                    // catch.
                                    SetLightheadActionSetData(LHActSet, wireIndex);

                                    // Heads in a short light group get a further pass through
                                    // CheckShortGATSO100 with the same wire index and checkbox.
                                    if (!chk.ShortLightGroup.Equals(string.Empty))
                                    {
                                        CheckShortGATSO100(pCanvas, wireIndex, chk);
                                    }
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        log.Error("SetActionNoFlashCmd " + ex.ToString());                       
                        throw ex;
                    }
                });
            }
        }

        /// <summary>
        /// Resets the selection properties that do not belong to flashType, so the kind being
        /// applied keeps its own choice. Flash keeps SelectedLHFlash, SelectedGroup and LHDelay;
        /// Bar keeps SelectedClassicFlash; Pulse keeps SelectedPulseFlash; TA keeps SelectedTAFlash
        /// and TAArrow. None, or any other value, clears everything.
        /// </summary>
        public void ClearSelectedFlash(FlashType flashType)
        {
            try
            {
                switch (flashType)
                {
                    case FlashType.Flash:
                        SelectedClassicFlash = null;
                        SelectedPulseFlash = null;
                        SelectedTAFlash = null;
                        // -1 is the cleared value for TAArrow in every branch that resets it.
                        TAArrow = -1;

                        break;
                    // SetClassicFlashCmd passes Bar, so the classic selection is the one kept
                    // here.
                    case FlashType.Bar:
                        SelectedLHFlash = null;
                        SelectedGroup = null;
                        LHDelay = 0;
                        SelectedPulseFlash = null;
                        SelectedTAFlash = null;
                        TAArrow = -1;

                        break;
                    case FlashType.Pulse:
                        SelectedLHFlash = null;
                        SelectedGroup = null;
                        LHDelay = 0;
                        SelectedClassicFlash = null;
                        SelectedTAFlash = null;
                        TAArrow = -1;

                        break;
                    case FlashType.TA:
                        SelectedLHFlash = null;
                        SelectedGroup = null;
                        LHDelay = 0;
                        SelectedClassicFlash = null;
                        SelectedPulseFlash = null;

                        break;
                    default:
                        SelectedLHFlash = null;
                        SelectedGroup = null;
                        LHDelay = 0;
                        SelectedClassicFlash = null;
                        SelectedPulseFlash = null;
                        SelectedTAFlash = null;
                        TAArrow = -1;

                        break;
                }
            }
            catch (Exception ex)
            {
                log.Error("ClearSelectedFlash " + ex.ToString());
                throw ex;
            }
        }
        #endregion

        #region Steady TD or AL
        /// <summary>
        /// Sets a steady or empty action on checked, visible heads. The parameter is an object
        /// array of the Canvas, the steady CheckBox and a RadioButton that is only null-checked.
        /// </summary>
        public ICommand SetSteadyCmd
        {
            get
            {
                return new RelayCommand(param =>
                {
                    try
                    {
                        DefaultType.type template = DefaultType.type.CU;
                        if (SelSeries.SeriesKey.Equals(SeriesKey.LRDN_FIT_PLUS)) template = DefaultType.type.BU;
                        RecordTemplate = template;
                        var arrParam = (object[])param;

                        Canvas pCanvas = (Canvas)arrParam[0];
                        CheckBox pChkBox = (CheckBox)arrParam[1];
                        RadioButton pRadio = (RadioButton)arrParam[2];

                        // Head content values that may take the steady flash.
                        string[] arrPLType = { "TD", "AL", "GATSO" };

                        if (pCanvas == null) return;
                        if (pChkBox == null) return;
                        if (pRadio == null) return;
                        if (CodeTriggered) return;
                        if (ConfigSelectedWire == null) return;
                        // Find Index ConfigSelectedWire.WireID;
                        int wireIndex = Wire.IndexOf(Wire.Where(X => X.WireID == ConfigSelectedWire.WireID).FirstOrDefault());

                        if (wireIndex == -1) return;

                        // Steady uses no user-chosen flash, so all flash selections are cleared.
                        ClearSelectedFlash(FlashType.None);
                        foreach (LightCheckBox chk in pCanvas.Children.OfType<LightCheckBox>().Where(o => o.Visibility.Equals(Visibility.Visible) == true))
                        {
                            if (chk.IsChecked == true)
                            {
                                // Only GATSO heads and heads whose checkbox name contains
                                // "External" are handled; checked TD and AL heads are passed over
                                // here even though arrPLType lists them.
                                if (chk.Content.ToString() == "GATSO" || chk.Name.Contains("External"))
                                {

                                    string objName = chk.Name.Replace("chk", lblACT);
                                    Label lblX = pCanvas.Children.OfType<Label>().Where(o => o.Name.Equals(objName)).FirstOrDefault();
                                    LightheadActionSet LHActSet;

                                    if (lblX != null)
                                    {

                                        LHActSet = new LightheadActionSet();
                                        LHActSet.LHObjName = lblX.Name;
                                        // The default is an empty FlashType.None flash, so with
                                        // the steady box unchecked the stored action is "None"
                                        // with an empty abbreviation.
                                        Flash newStatus = new Flash() { FlashEngName = "", FlashAbbrName = "", FlashType = FlashType.None };
                                        if (pChkBox.IsChecked == true)
                                        {
                                            // Heads reaching here are already GATSO or External,
                                            // and GATSO is in arrPLType, so this test always
                                            // holds; the steady box alone decides between the two
                                            // outcomes.
                                            if (arrPLType.Contains(chk.Content.ToString()) || chk.Name.Contains("External"))
                                            {
                                                // The steady flash is taken from LHFlashOriginalData
                                                // by FlashID "62", the same list SetActionFlashCmd
                                                // reads.
                                                newStatus = LHFlashOriginalData.FirstOrDefault(o => o.FlashID.Equals("62"));
                                            }
                                        }

                                        LHActSet.LHFlash = newStatus;
                                        // ActionType is the enum name, for example "None" for the
                                        // default flash, the same string the no-flash command
                                        // stores for None.
                                        LHActSet.ActionType = LHActSet.LHFlash.FlashType.ToString();
                                        LHActSet.ActionAbbr = newStatus.FlashAbbrName;
                                        LHActSet.LHGroup = Groups[0];
                                        LHActSet.LHDelay = "0";

                                        // GATSO heads also get the color play order with
                                        // ColorOrderID "1". Their color label, found by swapping
                                        // lblACT for lblCOLOR, shows that order's name without the
                                        // strColor prefix.
                                        if (chk.Content.ToString() == "GATSO")
                                        {
                                            LHActSet.ColorPlayOrder = ColorPlayOrderData.FirstOrDefault(o => o.ColorOrderID.Equals("1"));
                                            Label lblColor = pCanvas.Children.OfType<Label>().Where(o => o.Name.Equals(LHActSet.LHObjName.Replace(lblACT, lblCOLOR))).FirstOrDefault();
                                            lblColor.Content = LHActSet.ColorPlayOrder.ColorOrderName.Replace(strColor + " ", "");
                                        }
                                        // Here the entry is stored before the label is written, so
                                        // an exception while storing leaves the label unchanged.
                                        SetLightheadActionSetData(LHActSet, wireIndex);
                                        lblX.Content = LHActSet.LHFlash.FlashAbbrName;
                                        lblX.Tag = LHActSet.ActionType;
                                        // ShortLightGroup is copied onto LHActSet after it was
                                        // stored, and that same object is then handed to
                                        // FindGroupOtherShortGATSO with the wire index.
                                        if (!chk.ShortLightGroup.Equals(string.Empty))
                                        {
                                            LHActSet.ShortLightGroup = chk.ShortLightGroup;
                                            FindGroupOtherShortGATSO(pCanvas, LHActSet, wireIndex);
                                        }

                                    }
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        log.Error("SetSteadyCmd " + ex.ToString());     
                        throw ex;
                    }
                });
            }
        }
        #endregion

        #region Flash
        /// <summary>
        /// Applies SelectedLHFlash with SelectedGroup to every visible, checked head whose content
        /// is not "X". The parameter is an object array of the Canvas and a RadioButton, and
        /// nothing happens until a flash is selected.
        /// </summary>
        public ICommand SetActionFlashCmd
        {
            get
            {
                return new RelayCommand(param =>
                {
                    try
                    {
                        DefaultType.type template = DefaultType.type.CU;
                        if (SelSeries.SeriesKey.Equals(SeriesKey.LRDN_FIT_PLUS)) template = DefaultType.type.BU;
                        RecordTemplate = template;
                        var arrParam = (object[])param;

                        Canvas pCanvas = (Canvas)arrParam[0];
                        RadioButton pRadio = (RadioButton)arrParam[1];

                        if (CodeTriggered) return;

                        if (pCanvas == null) return;
                        if (pRadio == null) return;
                        if (ConfigSelectedWire == null) return;
                        if (SelectedLHFlash == null) return;

                        // FlashType.Flash keeps SelectedLHFlash, SelectedGroup and LHDelay, which
                        // this command uses, and clears the classic, pulse and TA choices.
                        ClearSelectedFlash(FlashType.Flash);
                        // Find Index ConfigSelectedWire.WireID;
                        int wireIndex = Wire.IndexOf(Wire.Where(X => X.WireID == ConfigSelectedWire.WireID).FirstOrDefault());
                        if (wireIndex == -1) return;

                        // With no group chosen, the first group is used and also written back to
                        // SelectedGroup.
                        if (SelectedGroup == null) SelectedGroup = Groups[0];

                        // One LightheadActionSet instance is reused for every head, with only
                        // LHObjName changed each time; SetLightheadActionSetData adds a copy
                        // rather than the reference.
                        LightheadActionSet LHActSet = new LightheadActionSet();

                        // The stored flash is the instance from LHFlashOriginalData with the
                        // selected FlashID, not SelectedLHFlash itself.
                        LHActSet.LHFlash = LHFlashOriginalData.FirstOrDefault(o => o.FlashID.Equals(SelectedLHFlash.FlashID));

                        LHActSet.ActionAbbr = LHActSet.LHFlash.FlashAbbrName;
                        LHActSet.ActionType = LHActSet.LHFlash.FlashType.ToString();
                        // No LHDelay is assigned in this command; the no-flash, steady, classic
                        // and pulse commands set "0".
                        LHActSet.LHGroup = SelectedGroup;

                        foreach (LightCheckBox chk in pCanvas.Children.OfType<LightCheckBox>().Where(o => o.Visibility.Equals(Visibility.Visible) == true))
                        {
                            if (chk.IsChecked == true && chk.Content.ToString() != "X")
                            {
                                string objName = chk.Name.Replace("chk", lblACT);
                                Label lblX = pCanvas.Children.OfType<Label>().Where(o => o.Name.Equals(objName)).FirstOrDefault();

                            if (lblX != null)                            
                                {
                                    
                                    // A failure for one head blanks only that head's label and
                                    // tag; the short-group check below still runs and the loop
                                    // continues with the next head.
                                    try
                                    {
                                        LHActSet.LHObjName = lblX.Name;
                                        SetLightheadActionSetData(LHActSet, wireIndex);
                                        lblX.Content = LHActSet.ActionAbbr;
                                        lblX.Tag = LHActSet.ActionType;
                                    }
                                    catch
                                    {
                                        lblX.Content = "";
                                        lblX.Tag = "";
                                    }

                                    if (!chk.ShortLightGroup.Equals(string.Empty))
                                    {
                                        CheckShortGATSO100(pCanvas, wireIndex, chk);
                                    }
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        log.Error("SetActionFlashCmd " + ex.ToString());                                           
                        throw ex;
                    }
                });
            }
        }

        /// <summary>
        /// Applies SelectedClassicFlash to every eligible head on the canvas, whether or not its
        /// checkbox is checked. The parameter is an object array of the Canvas and the classic
        /// ComboBox, which is only null-checked.
        /// </summary>
        public ICommand SetClassicFlashCmd
        {
            get
            {
                return new RelayCommand(param =>
                {
                    try
                    {
                        DefaultType.type template = DefaultType.type.CU;
                        if (SelSeries.SeriesKey.Equals(SeriesKey.LRDN_FIT_PLUS)) template = DefaultType.type.BU;
                        RecordTemplate = template;
                        var arrParam = (object[])param;

                        Canvas pCanvas = (Canvas)arrParam[0];
                        ComboBox pClassic = (ComboBox)arrParam[1];

                        if (CodeTriggered) return;

                        if (pCanvas == null) return;
                        if (pClassic == null) return;
                        if (ConfigSelectedWire == null) return;
                        if (SelectedClassicFlash == null) return;
                        // Bar keeps SelectedClassicFlash, which this command needs, and clears the
                        // other selections.
                        ClearSelectedFlash(FlashType.Bar);
                        // Find Index ConfigSelectedWire.WireID;
                        int wireIndex = Wire.IndexOf(Wire.Where(X => X.WireID == ConfigSelectedWire.WireID).FirstOrDefault());
                        if (wireIndex == -1) return;

                        LightheadActionSet LHActSet = new LightheadActionSet();

                        // The flash is looked up in ClassicFlashData by the selected FlashID.
                        LHActSet.LHFlash = ClassicFlashData.FirstOrDefault(o => o.FlashID.Equals(SelectedClassicFlash.FlashID));
                        LHActSet.ActionAbbr = LHActSet.LHFlash.FlashAbbrName;
                        LHActSet.ActionType = LHActSet.LHFlash.FlashType.ToString();
                        LHActSet.LHDelay = "0";
                        LHActSet.LHGroup = Groups[0];

                        // A label is eligible when its name lacks lblCOLOR and "External", and its
                        // derived checkbox name (lblACT swapped for "chk") is contained in no
                        // hidden checkbox's name and in none showing "TD", "AL" or "X". Matching
                        // is by substring, and a label with no matching checkbox passes both
                        // checkbox tests.
                        foreach (Label lbl in pCanvas.Children.OfType<Label>())
                        {
                            if (!lbl.Name.Contains(lblCOLOR))
                            {
                                if (pCanvas.Children.OfType<LightCheckBox>().Where(x => x.Name.Contains((lbl.Name.Replace(lblACT, "chk"))) && (x.Visibility.Equals(Visibility.Visible) == false)).FirstOrDefault() == null 
                                    && pCanvas.Children.OfType<LightCheckBox>().Where(x => x.Name.Contains((lbl.Name.Replace(lblACT, "chk"))) && (x.Content.ToString() == "TD" || x.Content.ToString() == "AL" || x.Content.ToString() == "X")).FirstOrDefault() == null
                                    && lbl.Name.IndexOf("External") <= -1)
                                {
                                    // As in the flash command, a failing head is blanked and the
                                    // loop continues.
                                    try
                                    {
                                        LHActSet.LHObjName = lbl.Name;
                                        SetLightheadActionSetData(LHActSet, wireIndex);
                                        lbl.Content = LHActSet.ActionAbbr;
                                        lbl.Tag = LHActSet.ActionType;
                                    }
                                    catch
                                    {
                                        lbl.Content = "";
                                        lbl.Tag = "";
                                    }
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // Errors are only logged here, not rethrown, so the command returns
                        // normally after a failure.
                        log.Error("SetClassicFlashCmd " + ex.ToString());                        
                    }
                });
            }
        }

        /// <summary>
        /// Works like the classic command but uses SelectedPulseFlash and PulseFlashData, and
        /// clears with Pulse so the pulse choice is kept.
        /// </summary>
        public ICommand SetPulseFlashCmd
        {
            get
            {
                return new RelayCommand(param =>
                {
                    try
                    {
                        DefaultType.type template = DefaultType.type.CU;
                        if (SelSeries.SeriesKey.Equals(SeriesKey.LRDN_FIT_PLUS)) template = DefaultType.type.BU;
                        RecordTemplate = template;
                        var arrParam = (object[])param;

                        Canvas pCanvas = (Canvas)arrParam[0];
                        ComboBox pPulse = (ComboBox)arrParam[1];

                        if (CodeTriggered) return;
                        if (pCanvas == null) return;
                        if (pPulse == null) return;
                        if (ConfigSelectedWire == null) return;

                        if (SelectedPulseFlash == null) return;
                        ClearSelectedFlash(FlashType.Pulse);
                        // Find Index ConfigSelectedWire.WireID;
                        int wireIndex = Wire.IndexOf(Wire.Where(X => X.WireID == ConfigSelectedWire.WireID).FirstOrDefault());
                        if (wireIndex == -1) return;

                        LightheadActionSet LHActSet = new LightheadActionSet();

                        LHActSet.LHFlash = PulseFlashData.FirstOrDefault(o => o.FlashID.Equals(SelectedPulseFlash.FlashID));
                        LHActSet.ActionAbbr = LHActSet.LHFlash.FlashAbbrName;
                        LHActSet.ActionType = LHActSet.LHFlash.FlashType.ToString();
                        LHActSet.LHDelay = "0";
                        LHActSet.LHGroup = Groups[0];

                        // Uses the same eligibility rules as the classic command: unchecked heads
                        // are included, while TD, AL, X, hidden and External heads are skipped.
                        foreach (Label lbl in pCanvas.Children.OfType<Label>())
                        {
                            if (!lbl.Name.Contains(lblCOLOR))
                            {
                                if (pCanvas.Children.OfType<LightCheckBox>().Where(x => x.Name.Contains((lbl.Name.Replace(lblACT, "chk"))) && (x.Visibility.Equals(Visibility.Visible) == false)).FirstOrDefault() == null
                                    && pCanvas.Children.OfType<LightCheckBox>().Where(x => x.Name.Contains((lbl.Name.Replace(lblACT, "chk"))) && (x.Content.ToString() == "TD" || x.Content.ToString() == "AL" || x.Content.ToString() == "X")).FirstOrDefault() == null
                                    && lbl.Name.IndexOf("External") <= -1)
                                {
                                    try
                                    {
                                        LHActSet.LHObjName = lbl.Name;
                                        SetLightheadActionSetData(LHActSet, wireIndex);
                                        lbl.Content = LHActSet.ActionAbbr;
                                        lbl.Tag = LHActSet.ActionType;
                                    }
                                    catch
                                    {
                                        lbl.Content = "";
                                        lbl.Tag = "";
                                    }
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // Errors are logged only, as in the classic command, so a failure does not
                        // reach the caller.
                        log.Error("SetPulseFlashCmd " + ex.ToString());                        
                    }
                });
            }
        }
        #endregion
    }
}
