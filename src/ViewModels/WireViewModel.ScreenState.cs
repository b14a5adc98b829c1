/*
 * Builds part of a WPF view-model for a lightbar wiring screen. It offers a quick-group command
 * that flips the LightCheckBox heads on the cv_Step3 canvas and a play-reset command. It applies
 * build-specific panels, colour and logo, polls on a background thread whether a device or
 * bootloader is attached, and positions cable-exit markers. It also assembles a dash-joined
 * pattern code from the canvas layout. PTNCode_L014 reads back the CableExitMargin that
 * ChangeCableExit stores to work out the cable side, so ChangeCableExit has to run before decoding
 * for that letter to follow the current selection.
 */
using System;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Controls;
using BindingLibrary;
using log4net;
using LightbarSetting.Common;
using LightbarSetting.Controls;
using LightbarSetting.Models;
using LightbarSetting.Properties;
using LightbarSetting.RS232;
using System.Threading;
using System.Windows;
using System.Windows.Threading;
using System.Windows.Input;

namespace LightbarSetting.ViewModels
{
    /// <summary>
    /// Step4 畫面 ViewModel
    /// </summary>
    public partial class WireViewModel : NotifyPropertyBase
    {
        #region property

        #region Tab
        /// <summary>
        /// 選取Tab Button
        /// </summary>
        public int TabSelectIndex
        {
            get { return _TabSelectIndex; }
            set { SetProperty(ref _TabSelectIndex, value); }
        }
        #endregion
        #region 快速群組Tag按鈕

        /// <summary>
        /// 快速群組Tag按鈕
        /// </summary>
        public ICommand btbFastGroup
        {
            // Each read of this property builds a fresh RelayCommand around the same handler, so
            // bindings that read it again get a new command object with identical behaviour.
            get
            {
                return new RelayCommand(
                   param =>
                   {
                       try
                       {
                           // A null parameter throws here and is only logged. A tag that matches
                           // no case falls through the switch and changes nothing. The labels are
                           // compared exactly, including case.
                           var strTag = param.ToString();
                           // OfType is evaluated lazily, so each case filters the canvas children
                           // as they are at the moment the command runs.
                           var listCb = cv_Step3.Children.OfType<LightCheckBox>();
                           switch (strTag)
                           {
                               case "all":
                                   // Every box is flipped on its own rather than set to one value.
                                   // A mixed selection stays mixed, only inverted, and pressing
                                   // the same button twice restores the original state.
                                   foreach (var item in listCb) item.IsChecked = !item.IsChecked;
                                   break;
                               case "front":
                                   // Matching uses Contains on the control Name, which is
                                   // case-sensitive. ToList takes the matches before any box is
                                   // toggled.
                                   foreach (var item in listCb.Where(x => x.Name.Contains("Front")).ToList()) item.IsChecked = !item.IsChecked;
                                   break;

                               case "rear":
                                   foreach (var item in listCb.Where(x => x.Name.Contains("Rear")).ToList()) item.IsChecked = !item.IsChecked;
                                   break;

                               case "corner":
                                   foreach (var item in listCb.Where(x => x.Name.Contains("Corner")).ToList()) item.IsChecked = !item.IsChecked;
                                   break;

                               case "alley":
                                   foreach (var item in listCb.Where(x => x.Name.Contains("Alley")).ToList()) item.IsChecked = !item.IsChecked;
                                   break;
                               case "tdandalley":
                                   // This case selects boxes by two different properties: alley
                                   // heads by Name, and TD or GATSO heads by displayed Content,
                                   // whatever their Name is. A box whose Content is null would
                                   // throw here.
                                   foreach (var item in listCb.Where(x => x.Name.Contains("Alley")
                                   || x.Content.ToString() == "TD" || x.Content.ToString() == "GATSO"
                                   ).ToList()) item.IsChecked = !item.IsChecked;
                                   break;
                               case "frontodd":
                                   foreach (var item in listCb.Where(x => x.Name.Contains("Front")
                                   && x.Content.ToString() != "TD" && x.Content.ToString() != "GATSO").ToList())
                                   {
                                       // The head number is the last two characters of the Name.
                                       // For example, a name ending in "07" gives 7, which is odd,
                                       // so the box is toggled; one ending in "10" gives 10 and is
                                       // left alone. A name shorter than two characters or with a
                                       // non-numeric ending throws, and the rest of the loop is
                                       // abandoned while earlier toggles remain.
                                       var headNo = Convert.ToInt32(item.Name.Substring(item.Name.Length - 2, 2));
                                       // TD and GATSO heads were filtered out above, so the odd
                                       // and even buttons act only on ordinary front heads.
                                       if (headNo % 2 != 0) { item.IsChecked = !item.IsChecked; }
                                   }
                                   break;
                               case "fronteven":
                                   foreach (var item in listCb.Where(x => x.Name.Contains("Front")
                                   && x.Content.ToString() != "TD" && x.Content.ToString() != "GATSO").ToList())
                                   {
                                       var headNo = Convert.ToInt32(item.Name.Substring(item.Name.Length - 2, 2));
                                       if (headNo % 2 == 0) { item.IsChecked = !item.IsChecked; }
                                   }
                                   break;
                               case "rearodd":
                                   foreach (var item in listCb.Where(x => x.Name.Contains("Rear")
                                  && x.Content.ToString() != "TD" && x.Content.ToString() != "GATSO").ToList())
                                   {
                                       var headNo = Convert.ToInt32(item.Name.Substring(item.Name.Length - 2, 2));
                                       if (headNo % 2 != 0) { item.IsChecked = !item.IsChecked; }
                                   }
                                   break;
                               case "reareven":
                                   foreach (var item in listCb.Where(x => x.Name.Contains("Rear")
                                    && x.Content.ToString() != "TD" && x.Content.ToString() != "GATSO").ToList())
                                   {
                                       var headNo = Convert.ToInt32(item.Name.Substring(item.Name.Length - 2, 2));
                                       if (headNo % 2 == 0) { item.IsChecked = !item.IsChecked; }
                                   }
                                   break;
                               // Combines the corner and alley groups in one pass, so a box whose
                               // Name contains both words is still flipped only once.
                               case "Allcorneralley":
                                   foreach (var item in listCb.Where(x => x.Name.Contains("Corner")
                                  || x.Name.Contains("Alley")).ToList()) item.IsChecked = !item.IsChecked;
                                   break;
                               case "frontIncorner":
                                   // Front heads plus only the first two corner heads. The rear
                                   // variant below pairs the rear heads with corners 03 and 04
                                   // instead.
                                   foreach (var item in listCb.Where(x => x.Name.Contains("Front")
                                  || x.Name.Contains("Corner01") || x.Name.Contains("Corner02")).ToList()) item.IsChecked = !item.IsChecked;
                                   break;
                               case "rearIncorner":
                                   foreach (var item in listCb.Where(x => x.Name.Contains("Rear")
                                  || x.Name.Contains("Corner03") || x.Name.Contains("Corner04")).ToList()) item.IsChecked = !item.IsChecked;
                                   break;
                           }
                       }
                       catch (Exception E)
                       {
                           // Nothing is rolled back after an exception, so boxes already flipped
                           // before the failure keep their new state.
                           log.Error("btbFastGroup " + E.ToString());
                       }
                   });
            }
        }
        #endregion
        #region 按下Play Radio Button
        public ICommand RadioButtonChanged_Cmd
        {
            get
            {
                return new RelayCommand(
                   param =>
                   {
                       try
                       {
                           // The handler only does something while playback is on. It then turns
                           // playback off, re-enables the wire list, restores the button text to
                           // "Play" and hides the cover. When nothing is playing, the radio change
                           // is ignored.
                           if (IsPlay)
                           {
                               IsPlay = false;
                               WireListEnable = true;
                               IsRecordPlay = "Play";
                               PlayCover = System.Windows.Visibility.Hidden;
                           }
                       }
                       catch (Exception E)
                       {
                           log.Error("RadioButtonChanged_Cmd " + E.ToString());
                       }
                   });
            }
        }
        #endregion

        #region CustomVis
        public System.Windows.Visibility CustomVis
        {
            get { return _CustomVis; }
            set { SetProperty(ref _CustomVis, value); }
        }

        public System.Windows.Visibility CustomVis_Zone
        {
            get { return _CustomVis_Zone; }
            set { SetProperty(ref _CustomVis_Zone, value); }
        }

        public System.Windows.Visibility CustomVis_BELRINIA
        {
            get { return _CustomVis_BELRINIA; }
            set { SetProperty(ref _CustomVis_BELRINIA, value); }
        }

        public System.Windows.Visibility StandVis
        {
            get { return _StandVis; }
            set { SetProperty(ref _StandVis, value); }
        }

        public System.Windows.Visibility VLWireVis
        {
            get { return _VLWireVis; }
            set { SetProperty(ref _VLWireVis, value); }
        }
        #endregion

        #region CustomVis
        /// <summary>
        /// 訂製Vision相關檢查
        /// </summary>
        private void CheckCustomVer()
        {
            try
            {
                // Only the values that the cases set are changed. Visibilities stay at whatever
                // they held before, so Standard and the default case leave StandVis and the custom
                // panels untouched. Velvezo is the only build that uses the American colour
                // string.
                switch (CommonModel.CustomVer)
                {
                    case SelectedBuild.Company.Standard:
                        strColor = Resources.Eng_Colour;
                        break;

                    case SelectedBuild.Company.Velvezo:
                        // Velvezo and Calvidor both show the same CustomVis panel and set a logo,
                        // while Zone and BELRINIA each show their own panel and leave LogoPath as
                        // it was.
                        CustomVis = System.Windows.Visibility.Visible;
                        StandVis = System.Windows.Visibility.Hidden;
                        strColor = Resources.American_Color;
                        LogoPath = "./Image/VelvezoLogo3.png";
                        break;

                    case SelectedBuild.Company.Calvidor:
                        CustomVis = System.Windows.Visibility.Visible;
                        StandVis = System.Windows.Visibility.Hidden;
                        strColor = Resources.Eng_Colour;
                        LogoPath = "./Image/CALVIDORLogo.png";
                        break;

                    case SelectedBuild.Company.Zone:
                        CustomVis_Zone = System.Windows.Visibility.Visible;
                        StandVis = System.Windows.Visibility.Hidden;
                        strColor = Resources.Eng_Colour;
                        break;

                    case SelectedBuild.Company.BELRINIA:
                        CustomVis_BELRINIA = System.Windows.Visibility.Visible;
                        StandVis = System.Windows.Visibility.Hidden;
                        strColor = Resources.Eng_Colour;
                        break;

                    default:
                        strColor = Resources.Eng_Colour;
                        break;
                }
            }
            catch (Exception E)
            {
                log.Error("CheckCustomVer " + E.ToString());
            }
        }
        #endregion
        #region CheckUSBDevice
        /// <summary>
        /// 開啟CDC執行緒
        /// </summary>
        public void StartThread_CDC()
        {
            try
            {
                // A new polling thread starts only when none exists or the old one has ended. A
                // thread that is in Sleep is still alive, so no second thread is started beside it.
                if (threadCDC == null || !threadCDC.IsAlive)
                {
                    // The stop flag is cleared before Start so that the new thread's loop
                    // condition sees false on its first check.
                    bThreadCDCStop = false;
                    threadCDC = new Thread(CheckDeviceConnecting);
                    threadCDC.Start();
                }
            }
            catch (Exception E)
            {
                log.Error("StartThread_CDC " + E.ToString());
            }
        }
        /// <summary>
        /// 檢查連線狀態
        /// </summary>
        private void CheckDeviceConnecting()
        {
            try
            {
                while (!bThreadCDCStop)
                {
                    // There are three outcomes. A connected serial port enables both burn and
                    // firmware. No port but a USB device reported as STM32BOOTLOADER enables
                    // firmware only. Neither disables both.
                    if (serialPort.CheckConnect())
                    {
                        bBurnEnable = true;
                        bFirmwareEnable = true;
                    }
                    else if (!serialPort.CheckConnect() && ICF.Check_USBD("STM32BOOTLOADER"))
                    {
                        bBurnEnable = false;
                        bFirmwareEnable = true;
                    }
                    else
                    {
                        bBurnEnable = false;
                        bFirmwareEnable = false;
                    }
                    // The connection state is refreshed about once per second.
                    Thread.Sleep(1000);
                    // The loop ends when bThreadCDCStop becomes true, or when the ThreadState of
                    // the thread held in threadCDC is anything other than exactly Running at this
                    // point.
                    if (threadCDC.ThreadState != System.Threading.ThreadState.Running) { bThreadCDCStop = true; } //關閉thread
                }
            }
            catch (Exception E)
            {
                // Any exception ends the polling loop and the thread. Because the thread is then
                // no longer alive, StartThread_CDC can start a new one.
                log.Error("CheckDeviceConnecting " + E.ToString());
            }
        }
        #endregion
        #region CableExit ImageView
        /// <summary>
        /// 切換dgvCableExit的Source
        /// </summary>
        /// <param name="_softwareStep"></param>
        /// <param name="SeriesKey"></param>
        /// <param name="LengthID"></param>
        /// <param name="Cable"></param>
        public void ChangeCableExit(CableExit.softwareStep _softwareStep, SeriesKey SeriesKey, string LengthID, DefaultCable.cable Cable)
        {
            // The first record whose series key, length ID, cable and software step all match is
            // used. If there is no match, the earlier marker visibilities, margin and ExitCable
            // stay unchanged.
            var selImg = cableExitMod.GetDefaultCableExitData().
                Where(x => x.LightbarSeriesKey == SeriesKey && x.LightbarLengthID == LengthID && x.Cable == Cable && x.SoftwareStep == _softwareStep).
                FirstOrDefault();
            if (selImg != null)
            {
                // A left cable shows the left exit marker, and every other cable shows the
                // right one.
                if (selImg.Cable == DefaultCable.cable.TheLeft) { LeftCableEixtVis = System.Windows.Visibility.Visible; RightCableEixtVis = System.Windows.Visibility.Hidden; }
                else { LeftCableEixtVis = System.Windows.Visibility.Hidden; RightCableEixtVis = System.Windows.Visibility.Visible; }
                CableExitMargin = selImg.ImageLocation;
                // ExitCable changes only when a record exists for the requested step.
                ExitCable = Cable;
            }

            // The second lookup always uses STEP3_2, whatever step was passed in, and feeds the
            // second set of markers. When the caller passes STEP3_2 itself, both lookups find the
            // same record.
            var selImg2 = cableExitMod.GetDefaultCableExitData().
               Where(x => x.LightbarSeriesKey == SeriesKey && x.LightbarLengthID == LengthID && x.Cable == Cable && x.SoftwareStep == CableExit.softwareStep.STEP3_2).
               FirstOrDefault();
            if (selImg2 != null)
            {
                if (selImg2.Cable == DefaultCable.cable.TheLeft) { LeftCableEixtVis2 = System.Windows.Visibility.Visible; RightCableEixtVis2 = System.Windows.Visibility.Hidden; }
                else { LeftCableEixtVis2 = System.Windows.Visibility.Hidden; RightCableEixtVis2 = System.Windows.Visibility.Visible; }
                CableExitMargin2 = selImg2.ImageLocation;
            }
        }

        #region CableExitMargin
        /// <summary>
        /// CableExit Margin
        /// </summary>
        public System.Windows.Thickness CableExitMargin
        {
            get { return _CableExitMargin; }
            set { SetProperty(ref _CableExitMargin, value); }
        }
        #endregion

        #region LeftCableEixtVis
        /// <summary>
        /// LeftCableEixtVis
        /// </summary>
        public System.Windows.Visibility LeftCableEixtVis
        {
            get { return _LeftCableEixtVis; }
            set { SetProperty(ref _LeftCableEixtVis, value); }
        }
        #endregion
        #region RightCableEixtVis
        /// <summary>
        /// RightCableEixtVis
        /// </summary>
        public System.Windows.Visibility RightCableEixtVis
        {
            get { return _RightCableEixtVis; }
            set { SetProperty(ref _RightCableEixtVis, value); }
        }
        #endregion

        #region CableExitMargin2
        /// <summary>
        /// CableExit Margin2
        /// </summary>
        public System.Windows.Thickness CableExitMargin2
        {
            get { return _CableExitMargin2; }
            set { SetProperty(ref _CableExitMargin2, value); }
        }
        #endregion

        #region LeftCableEixtVis2
        /// <summary>
        /// LeftCableEixtVis2
        /// </summary>
        public System.Windows.Visibility LeftCableEixtVis2
        {
            get { return _LeftCableEixtVis2; }
            set { SetProperty(ref _LeftCableEixtVis2, value); }
        }
        #endregion
        #region RightCableEixtVis2
        /// <summary>
        /// RightCableEixtVis2
        /// </summary>
        public System.Windows.Visibility RightCableEixtVis2
        {
            get { return _RightCableEixtVis2; }
            set { SetProperty(ref _RightCableEixtVis2, value); }
        }
        #endregion

        #endregion
        #region Length Title
        /// <summary>
        /// 標題長度
        /// </summary>
        public string TitleLength
        {
            // PTNCode_L014 takes the two characters at index 7 of this text, so it must be at
            // least nine characters long when a code is decoded.
            get { return _TitleLength; }
            set { SetProperty(ref _TitleLength, value); }
        }
        #endregion
        #region Decode PTN CODE
        private void DecodePTNCodeFunction()
        {
            // The code is cleared first, so a series key without a case below leaves TextPTNCode
            // empty instead of keeping an older code.
            TextPTNCode = string.Empty;
            switch (SelSeries.SeriesKey)
            {
                case SeriesKey.LSBD:
                    TextPTNCode = PTNCode_L014();
                    break;

                case SeriesKey.LRDN:
                    // LRDN and LRDN_FIT_PLUS share the same builder and differ only in the key
                    // they pass in.
                    TextPTNCode = PTNCode_L017(SeriesKey.LRDN);
                    break;

                case SeriesKey.LRDN_FIT_PLUS:
                    TextPTNCode = PTNCode_L017(SeriesKey.LRDN_FIT_PLUS);
                    break;
            }
        }
        /// <summary>
        /// Decode PTN CODE
        /// </summary>
        /// <returns>PTN CODE</returns>
        private string PTNCode_L014()
        {
            // Thirteen fields are filled in order and then joined with dashes. Every "?" is
            // written literally into the result as a placeholder character.
            string[] arrPTNCode = new string[13];
            string retDecode = string.Empty;
            arrPTNCode[0] = "1";
            // Substring(7, 2) takes the characters at index 7 and 8. For example, a title
            // "0123456789" gives "S?78".
            arrPTNCode[1] = "S?" + TitleLength.Substring(7, 2);
            arrPTNCode[2] = "????";
            string strSeg = string.Empty;  //D3-D9
            string strSeg2 = string.Empty; //F3-F9
            var listFrontSeg = cv_Step3.Children.OfType<LightCheckBox>().Where(x => x.Name.Contains("Front")).OrderBy(x => x.Name).ToList();
            int segmentCount = 0;
            foreach (var item in listFrontSeg)
            {
                // A width of 60 adds "B" and a width of 30 adds "C". Any other width adds no
                // letter but still counts toward the limit below.
                if (item.Width == 60) { strSeg += "B"; }
                else if (item.Width == 30) { strSeg += "C"; }
                segmentCount++;
                // Only the first half of the sorted boxes is described, using integer division.
                // With 7 front boxes, 7/2 is 3, so the loop stops after the third box. With a
                // single box, the limit is 0 and one letter is still written. With no boxes, the
                // field is empty.
                if (segmentCount >= listFrontSeg.Count / 2) break;
            }
            arrPTNCode[3] = strSeg;

            var listRearSeg = cv_Step3.Children.OfType<LightCheckBox>().Where(x => x.Name.Contains("Rear")).OrderBy(x => x.Name).ToList();
            segmentCount = 0;
            foreach (var item in listRearSeg)
            {
                if (item.Width == 60) { strSeg2 += "B"; }
                else if (item.Width == 30) { strSeg2 += "C"; }
                segmentCount++;
                if (segmentCount >= listRearSeg.Count / 2) break;
            }
            arrPTNCode[4] = strSeg2;

            var listCorner = cv_Step3.Children.OfType<LightCheckBox>().Where(x => x.Name.Contains("Corner")).OrderBy(x => x.Name).ToList();
            var listAlley = cv_Step3.Children.OfType<LightCheckBox>().Where(x => x.Name.Contains("Alley")).OrderBy(x => x.Name).ToList();
            var allPTNCodeList = pcm.GetAllPatternCodeList();
            string strFrontCode = string.Empty, strRearCode = string.Empty, strCornerCode = string.Empty, strAlleyCode = string.Empty;
            //Seg 1,2
            foreach (var loop in listFrontSeg)
            {
                // Unlike the segment fields, every box contributes here. Its Content text is
                // looked up by Name in the pattern list, and the first match's PatternCode is
                // appended. "0" is appended when there is no match or the code is null.
                var strPTNCode = allPTNCodeList.Where(x => x.Name == loop.Content.ToString()).Select(x => x.PatternCode).FirstOrDefault();
                strFrontCode += strPTNCode == null ? "0" : strPTNCode;
            }
            arrPTNCode[5] = strFrontCode;

            foreach (var loop in listRearSeg)
            {
                var strPTNCode = allPTNCodeList.Where(x => x.Name == loop.Content.ToString()).Select(x => x.PatternCode).FirstOrDefault();
                strRearCode += strPTNCode == null ? "0" : strPTNCode;
            }
            arrPTNCode[6] = strRearCode;

            // Corner and alley boxes are encoded the same way, in Name order, but no width letters
            // are produced for them.
            foreach (var loop in listCorner)
            {
                var strPTNCode = allPTNCodeList.Where(x => x.Name == loop.Content.ToString()).Select(x => x.PatternCode).FirstOrDefault();
                strCornerCode += strPTNCode == null ? "0" : strPTNCode;
            }
            arrPTNCode[7] = strCornerCode;

            foreach (var loop in listAlley)
            {
                var strPTNCode = allPTNCodeList.Where(x => x.Name == loop.Content.ToString()).Select(x => x.PatternCode).FirstOrDefault();
                strAlleyCode += strPTNCode == null ? "0" : strPTNCode;
            }
            arrPTNCode[8] = strAlleyCode;

            //環繞燈
            arrPTNCode[9] = "??";
            // This field becomes "??1" when an ambient light is selected and "??0" otherwise.
            arrPTNCode[9] += SelectedAmbientLight == null ? "0" : "1";

            //Tail Light
            arrPTNCode[10] = "???";

            //Flex Mode
            arrPTNCode[11] = "?";

            //CableExit & Tail Size
            string strCableExit =
                cableExitMod.GetDefaultCableExitData().
                Where(x => x.ImageLocation
                == CableExitMargin).
                Select(x => x.Cable).
                FirstOrDefault() == DefaultCable.cable.TheLeft ? "L" : "R";
            // The cable letter is followed by a literal "?" and the text form of RecordTemplate,
            // for example "L?" plus that text.
            strCableExit += "?" + RecordTemplate.ToString();
            arrPTNCode[12] = strCableExit;

            // The first field is the non-empty "1", so the separator is skipped only for it. Any
            // later field that came out empty still adds its own dash and produces a double dash
            // such as "1-S?78-????--…".
            foreach (var loop in arrPTNCode)
            {
                if (retDecode == string.Empty) { retDecode += loop; }
                else { retDecode += string.Format("-{0}", loop); }
            }
            return retDecode;
        }
        #endregion
        #endregion
    }
}
