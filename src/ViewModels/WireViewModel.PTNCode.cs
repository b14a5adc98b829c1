/*
 * Builds a hyphen-joined model code from the light bar options visible on the step-three canvas,
 * and opens the dialogs that show or export it. PTNCode_L017 reads the selected length and speaker
 * flag, the visible light checkboxes, the pattern code table from pcm, the ambient light, the
 * cable exit position and RecordTemplate. It fills thirteen segments in order and then joins them.
 * ShowPTNCodeClick runs DecodePTNCodeFunction and then opens a modal window bound to this view
 * model; that window's OK and COPY buttons go through ShowPTNBtnFunctions. Before opening, each
 * command closes and clears any window already held in its field.
 */
using BindingLibrary;
using log4net;
using LightbarSetting.Controls;
using LightbarSetting.Models;
using static LightbarSetting.Models.DefaultCable;
using LightbarSetting.Views;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace LightbarSetting.ViewModels
{
    public partial class WireViewModel : NotifyPropertyBase
    {
        #region model name decode string
        /// <summary>
        /// Segments 0 to 3 come from the length and speaker choices, 4 to 7 from the per-area
        /// pattern codes, and 9 from the external lights plus the ambient flag. Segment 12 comes
        /// from the cable exit side, the seriesKey argument and RecordTemplate; segments 2, 3, 8,
        /// 10 and 11 are fixed text.
        /// </summary>
        private string PTNCode_L017(SeriesKey seriesKey)
        {
            string[] modelDecode = new string[13] { "-", "-", "-", "-", "-", "-", "-", "-", "-", "-", "-", "-", "-" };
            string strReturnValue = string.Empty;
            // The first two characters of the length name drive both segment 1 and the insert
            // positions chosen in the switch below.
            string leds = this.SelLength.LengthName.Substring(0, 2);
            int insertposition_front = 0;
            int insertposition_rear = 0;

            modelDecode[0] = "1";
            string lengthType = "S";
            if (this.IsUseSpeaker)
            {
                lengthType = "3";
            }
            // Example: a length name starting "42" gives "RS42" without a speaker and "R342" with
            // one.
            modelDecode[1] = "R" + lengthType + leds;
            modelDecode[2] = "????";
            modelDecode[3] = "?????";

            // These lists hold the visible checkboxes, whether ticked or not. Each list is sorted
            // by control name, so that alphabetical order sets the order of the characters in each
            // segment.
            List<LightCheckBox> lstChecked_Front = cv_Step3.Children.OfType<LightCheckBox>().Where(x => x.Name.Contains("Front") && x.Visibility.Equals(Visibility.Visible)).OrderBy(x => x.Name).ToList();
            List<LightCheckBox> lstChecked_Rear = cv_Step3.Children.OfType<LightCheckBox>().Where(x => x.Name.Contains("Rear") && x.Visibility.Equals(Visibility.Visible)).OrderBy(x => x.Name).ToList();
            List<LightCheckBox> lstChecked_Corner = cv_Step3.Children.OfType<LightCheckBox>().Where(x => x.Name.Contains("Corner") && x.Visibility.Equals(Visibility.Visible)).OrderBy(x => x.Name).ToList();
            List<LightCheckBox> lstChecked_Alley = cv_Step3.Children.OfType<LightCheckBox>().Where(x => x.Name.Contains("Alley") && x.Visibility.Equals(Visibility.Visible)).OrderBy(x => x.Name).ToList();
            List<LightCheckBox> lstChecked_External = cv_Step3.Children.OfType<LightCheckBox>().Where(x => x.Name.Contains("External") && x.Visibility.Equals(Visibility.Visible)).OrderBy(x => x.Name).ToList();

            List<PatternCodeSet> lstPatternCode = this.pcm.GetAllPatternCodeList();
            string PatternCode_Front = string.Empty;
            string PatternCode_Rear = string.Empty;
            string PatternCode_Corner = string.Empty;
            string PatternCode_Alley = string.Empty;
            string PatternCode_External = string.Empty;

            foreach (var loop in lstChecked_Front)
            {
                // A table entry matches when its Name equals the checkbox content and its
                // ColorCount, as text, equals the checkbox Tag. The first match wins, and a
                // checkbox with no match adds "0", so the segment always gets one character or
                // code per visible box.
                string loopPTNCode = lstPatternCode.Where(x => x.Name == loop.Content.ToString() && x.ColorCount.ToString().Equals(loop.Tag.ToString())).Select(x => x.PatternCode).FirstOrDefault();
                PatternCode_Front += loopPTNCode == null ? "0" : loopPTNCode;
            }
            // Only the 42, 54 and 66 lengths set a front insert position (2, 3 and 4). With a
            // speaker, each listed length sets a rear insert position and swaps segment 3 for a
            // variant containing "D". Any other length leaves both positions at zero, so nothing
            // is padded.
            switch (leds)
            {
                case "42":
                    insertposition_front = 2;
                    if (this.IsUseSpeaker)
                    {
                        modelDecode[3] = "?D??";
                        insertposition_rear = 1;
                    }
                    break;
                case "48":
                    if (this.IsUseSpeaker)
                    {
                        modelDecode[3] = "??D??";
                        insertposition_rear = 2;
                    }
                    break;
                case "54":
                    insertposition_front = 3;
                    if (this.IsUseSpeaker)
                    {
                        modelDecode[3] = "??D??";
                        insertposition_rear = 2;
                    }
                    break;
                case "60":
                    if (this.IsUseSpeaker)
                    {
                        modelDecode[3] = "??D??";
                        insertposition_rear = 3;
                    }
                    break;
                case "66":
                    insertposition_front = 4;
                    if (this.IsUseSpeaker)
                    {
                        modelDecode[3] = "??D??";
                        insertposition_rear = 3;
                    }
                    break;
                case "72":
                    if (this.IsUseSpeaker)
                    {
                        modelDecode[3] = "??D??";
                        insertposition_rear = 4;
                    }
                    break;
            }
            // Without a speaker on a 42, 54 or 66 length, a lone "X" or "Z" at the front position
            // gets a "0" in front of it. Example: length 42 with front code "ABXC" becomes
            // "AB0XC". After that change the position holds "0", so the Z check that follows
            // cannot also fire.
            if (insertposition_rear == 0 && insertposition_front != 0)
            {
                if (PatternCode_Front.Length > 0)
                {
                    if (PatternCode_Front.Substring(insertposition_front, 1).Equals("X"))
                    {
                        PatternCode_Front = PatternCode_Front.Remove(insertposition_front, 1);
                        PatternCode_Front = PatternCode_Front.Insert(insertposition_front, "0X");
                    }
                    if (PatternCode_Front.Substring(insertposition_front, 1).Equals("Z"))
                    {
                        PatternCode_Front = PatternCode_Front.Remove(insertposition_front, 1);
                        PatternCode_Front = PatternCode_Front.Insert(insertposition_front, "0Z");
                    }
                }
            }
            // With a speaker, "00" goes into the front code at the rear position. Example: length
            // 48 with front code "ABCD" becomes "AB00CD".
            if (insertposition_rear != 0)
            {
                PatternCode_Front = PatternCode_Front.Insert(insertposition_rear, "00");
            }
            modelDecode[4] = PatternCode_Front;

            foreach (var loop in lstChecked_Rear)
            {
                string loopPTNCode = lstPatternCode.Where(x => x.Name == loop.Content.ToString() && x.ColorCount.ToString().Equals(loop.Tag.ToString())).Select(x => x.PatternCode).FirstOrDefault();
                PatternCode_Rear += loopPTNCode == null ? "0" : loopPTNCode;
            }
            // The rear code gets the same X and Z padding, and it is keyed on the front insert
            // position.
            if (insertposition_rear == 0 && insertposition_front != 0)
            {
                if (PatternCode_Rear.Length > 0)
                {
                    if (PatternCode_Rear.Substring(insertposition_front, 1).Equals("X"))
                    {
                        PatternCode_Rear = PatternCode_Rear.Remove(insertposition_front, 1);
                        PatternCode_Rear = PatternCode_Rear.Insert(insertposition_front, "0X");
                    }
                    if (PatternCode_Rear.Substring(insertposition_front, 1).Equals("Z"))
                    {
                        PatternCode_Rear = PatternCode_Rear.Remove(insertposition_front, 1);
                        PatternCode_Rear = PatternCode_Rear.Insert(insertposition_front, "0Z");
                    }
                }
            }
            modelDecode[5] = PatternCode_Rear;

            foreach (var loop in lstChecked_Corner)
            {
                string loopPTNCode = lstPatternCode.Where(x => x.Name == loop.Content.ToString() && x.ColorCount.ToString().Equals(loop.Tag.ToString())).Select(x => x.PatternCode).FirstOrDefault();
                PatternCode_Corner += loopPTNCode == null ? "0" : loopPTNCode;
            }
            modelDecode[6] = PatternCode_Corner;

            foreach (var loop in lstChecked_Alley)
            {
                string loopPTNCode = lstPatternCode.Where(x => x.Name == loop.Content.ToString() && x.ColorCount.ToString().Equals(loop.Tag.ToString())).Select(x => x.PatternCode).FirstOrDefault();
                // This check reads the series from SelSeries, not from the seriesKey argument used
                // later for segment 12.
                if (this.SelSeries.SeriesKey.Equals(SeriesKey.LRDN))
                {
                    // For that series, if any visible external checkbox has "ExternalA" in its
                    // name, the alley codes G, R, B and A become H, J, K and L. Other codes pass
                    // through unchanged.
                    if (lstChecked_External.Any(o => o.Name.Contains("ExternalA")))
                    {
                        switch (loopPTNCode)
                        {
                            case "G":
                                loopPTNCode = "H";
                                break;
                            case "R":
                                loopPTNCode = "J";
                                break;
                            case "B":
                                loopPTNCode = "K";
                                break;
                            case "A":
                                loopPTNCode = "L";
                                break;
                        }
                    }
                }

                PatternCode_Alley += loopPTNCode == null ? "0" : loopPTNCode;
            }
            modelDecode[7] = PatternCode_Alley;
            modelDecode[8] = "????";

            // The external digit depends on how many external boxes are visible: none gives "0"
            // and six or more gives "1". Two gives "4", or "6" with a TD01 box, or "7" with a TD03
            // box; TD03 wins over TD01 because it is checked last. Four gives "5", or "2" with
            // TD01, or "3" with TD03. One, three or five leave the digit empty.
            if (lstChecked_External.Count == 0)
            {
                PatternCode_External = "0";
            }
            else
            {
                if (lstChecked_External.Count >= 6)
                    PatternCode_External = "1";
                if (lstChecked_External.Count == 2)
                {
                    PatternCode_External = "4";
                    if (lstChecked_External.Any(o => o.Name.Contains("TD01")))
                        PatternCode_External = "6";
                    if (lstChecked_External.Any(o => o.Name.Contains("TD03")))
                        PatternCode_External = "7";
                }
                if (lstChecked_External.Count == 4)
                {
                    PatternCode_External = "5";
                    if (lstChecked_External.Any(o => o.Name.Contains("TD01")))
                        PatternCode_External = "2";
                    if (lstChecked_External.Any(o => o.Name.Contains("TD03")))
                        PatternCode_External = "3";
                }
            }
            modelDecode[9] = PatternCode_External;
            // A second digit marks whether an ambient light is selected. Example: two external
            // boxes including TD01, with an ambient light, give "61".
            modelDecode[9] += SelectedAmbientLight != null ? "1" : "0";
            modelDecode[10] = "????";
            modelDecode[11] = "?";

            //L サイド
            //R サイド
            string cableExit = cableExitMod.GetDefaultCableExitData().Where(x => x.ImageLocation == this.CableExitMargin).Select(x => x.Cable).FirstOrDefault() == cable.TheLeft ? "L" : "R";
            string seriesKeyModel = string.Empty;
            // The series letter is E, or N with a speaker, for LRDN, and 8, or A with a speaker,
            // for LRDN_FIT_PLUS. Any other key adds no letter.
            switch (seriesKey)
            {
                case SeriesKey.LRDN:
                    {
                        seriesKeyModel = "E";
                        if (IsUseSpeaker)
                            seriesKeyModel = "N";
                        break;
                    }
                case SeriesKey.LRDN_FIT_PLUS:
                    {
                        seriesKeyModel = "8";
                        if (IsUseSpeaker)
                            seriesKeyModel = "A";
                        break;
                    }
            }
            // Example: left cable exit, LRDN, no speaker gives "LE" followed by the text of
            // RecordTemplate.
            cableExit = cableExit + seriesKeyModel + RecordTemplate.ToString();
            modelDecode[12] = cableExit;

            // The segments are joined with "-". Segment 0 is always "1", so the result never
            // starts with a separator and always has thirteen parts.
            foreach (string loop in modelDecode)
            {
                if (strReturnValue == string.Empty)
                {
                    strReturnValue += loop;
                }
                else
                {
                    strReturnValue = strReturnValue + "-" + loop;
                }
            }

            return strReturnValue;
        }
        #endregion

        #region Layer Function
        /// <summary>
        /// Each read of this property returns a new RelayCommand, so the binding decides how often
        /// one is created.
        /// </summary>
        public ICommand ShowPTNCodeClick
        {
            get
            {
                return new RelayCommand(param =>
                {
                    try
                    {
                        // A window left in the field is closed first, so only one pattern code
                        // dialog is held at a time.
                        if (this.W_ShowPTNCodeWindows != null)
                        {
                            W_ShowPTNCodeWindows.Close();
                            W_ShowPTNCodeWindows = null;
                        }
                        if (this.W_ShowPTNCodeWindows == null)
                        {
                            // DecodePTNCodeFunction runs before the window exists, so whatever it
                            // sets on this view model is in place when the dialog binds.
                            DecodePTNCodeFunction();

                            this.W_ShowPTNCodeWindows = new ShowPTNCodeWindows();
                            this.W_ShowPTNCodeWindows.DataContext = this;
                            // ShowDialog blocks until the window closes; the OK branch of
                            // ShowPTNBtnFunctions closes it and clears the field.
                            W_ShowPTNCodeWindows.ShowDialog();
                        }
                    }
                    catch (Exception ex)
                    {
                        // Any failure while decoding or opening is logged with its full exception
                        // text, and the command returns without a dialog.
                        log.Error("ShowPTNCodeClick " + ex.ToString());
                    }
                }
                );
            }
        }

        public ICommand ShowPTNBtnFunctions
        {
            get
            {
                return new RelayCommand(param =>
                {
                    try
                    {
                        // The button passes its command parameter as "OK" or "COPY"; other values
                        // do nothing.
                        switch (param.ToString())
                        {
                            case "OK":
                                W_ShowPTNCodeWindows.Close();
                                W_ShowPTNCodeWindows = null;
                                break;
                            case "COPY":
                                // The copy places the current TextPTNCode value on the clipboard
                                // in text format.
                                Clipboard.SetData(DataFormats.Text, this.TextPTNCode);
                                break;
                        }
                    }
                    catch (Exception ex)
                    {
                        log.Error("ShowPTNBtnFunctions " + ex.ToString());
                    }
                }
                );
            }
        }

        /// <summary>
        /// This is the text shown in the pattern code dialog and copied by the COPY button;
        /// SetProperty receives the property name for change notification.
        /// </summary>
        public string TextPTNCode
        {
            get { return _TextPTNCode; }
            set { this.SetProperty(ref _TextPTNCode, value, "TextPTNCode"); }
        }

        public ICommand ShowExportClick
        {
            get
            {
                return new RelayCommand(param =>
                {
                    try
                    {
                        // It follows the same close-then-open order as the pattern code dialog,
                        // but it calls no decode step. Any exception here is caught and dropped
                        // without logging.
                        if (this.W_ShowExportWindows != null)
                        {
                            this.W_ShowExportWindows.Close();
                            this.W_ShowExportWindows = null;
                        }
                        if (this.W_ShowExportWindows == null)
                        {
                            this.W_ShowExportWindows = new ShowExportWindows();
                            this.W_ShowExportWindows.DataContext = this;
                            this.W_ShowExportWindows.ShowDialog();
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
                );
            }
        }
        #endregion
    }
}
