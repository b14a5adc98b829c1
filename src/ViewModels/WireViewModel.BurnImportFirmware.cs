using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using BindingLibrary;
using LightbarSetting.Models;
using SirenSetting.Common.FileProcess;

namespace LightbarSetting.ViewModels
{
    public partial class WireViewModel : NotifyPropertyBase
    {
        #region Burn Import Firmware
        /// <summary>
        /// Writes one line per wire, then the settings line, to the bar while BurnProgressBar
        /// shows the progress.
        /// </summary>
        public ICommand BurnCmd
        {
            get
            {
                return new RelayCommand(param =>
                {
                    try
                    {
                        List<string> lines = BurnLineModel.GetLines(Wire);
                        lines.Add(BurnLineModel.GetSettingsLine(DimGroups, VWData, SelectedAmbientLight?.LensHex ?? "00", SelectedAmbientLight?.Hex ?? "00",
                            SelectedDelay, SelectedOutput2, Output1SelectedWires.Distinct()));
                        vmBurn vm = new vmBurn();
                        Task.Run(() => vm.Burn(serialPort, lines));
                        new BurnProgressBar(vm).ShowDialog();
                    }
                    catch (Exception ex)
                    {
                        log.Error("BurnCmd " + ex.ToString());
                    }
                });
            }
        }

        /// <summary>
        /// Reads the bar's lines in the Import window, then applies them: dim groups and wires,
        /// virtual wire, light sensor, sensor delay, Output 2 and Output 1.
        /// </summary>
        public ICommand ImportCmd
        {
            get
            {
                return new RelayCommand(param =>
                {
                    try
                    {
                        var w = new Import(0);
                        w.ShowDialog();
                        if (w.HexData == null || w.HexData.Count == 0) return;
                        string[] settings = new BurnLineModel(FM, Groups, ColorPlayOrderData).ApplyLines(Wire, DimGroups, w.HexData);
                        VWData = BurnLineModel.GetVirtualWire(settings);
                        // With no virtual wire, ReLoadVWData would pick the wire of slot 0.
                        if (VWData.IsEnable == "01") ReLoadVWData();
                        SelectedAmbientLight = AmbientLightData.FirstOrDefault(o => o.LensHex == settings[9] && o.Hex == settings[10]);
                        SelectedDelay = DelayData.FirstOrDefault(o => o.Hex == settings[11]);
                        SelectedOutput2 = Output2Data.FirstOrDefault(o => o.Hex == settings[12]);
                        BurnLineModel.ApplyOutput1(Wire, Output1SelectedWires, settings);
                        CheckDuplicateDimValue();
                        if (cv_Step3 != null) RefreshActionLbl(cv_Step3);
                    }
                    catch (Exception ex)
                    {
                        log.Error("ImportCmd " + ex.ToString());
                    }
                });
            }
        }

        /// <summary>
        /// Runs the flasher ([Common] Flasher in Config\Config.ini) on the newest firmware image,
        /// Firmware\&lt;FirmWareFileName&gt;.hex, showing its output lines in BurnProgressBar.
        /// </summary>
        public ICommand FirmwareCmd
        {
            get
            {
                return new RelayCommand(param =>
                {
                    try
                    {
                        f_FileControl.InitInI();
                        string flasher = f_FileControl.piniFile_Read(Directory.GetCurrentDirectory() + @"\Config\Config.ini", "Common", "Flasher", "");
                        string image = Directory.GetCurrentDirectory() + @"\Firmware\" + new FirmWareVerModel().GetNewFirmWareVer().FirmWareFileName + ".hex";
                        vmBurn vm = new vmBurn();
                        FileProcess fileProcess = new FileProcess();
                        fileProcess.del_Get_CmdMessage = vm.AddMessage;
                        fileProcess.del_Get_ProcessDone = vm.FirmwareDone;
                        // cmd /c drops the outer quotes, leaving "flasher" "image".
                        Task.Run(() => fileProcess.pCall_cmdProcess("\"\"" + flasher + "\" \"" + image + "\"\""));
                        new BurnProgressBar(vm).ShowDialog();
                    }
                    catch (Exception ex)
                    {
                        log.Error("FirmwareCmd " + ex.ToString());
                    }
                });
            }
        }
        #endregion
    }
}
