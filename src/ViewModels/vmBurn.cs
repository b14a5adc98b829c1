using System;
using System.Collections.Generic;
using BindingLibrary;
using log4net;
using LightbarSetting.RS232;

namespace LightbarSetting.ViewModels
{
    /// <summary>
    /// DataContext of BurnProgressBar (burn.xaml): the progress, the messages and whether Close
    /// may be used, for a burn or a firmware update running on another thread.
    /// </summary>
    public class vmBurn : NotifyPropertyBase
    {
        private static readonly ILog log = LogManager.GetLogger(typeof(vmBurn));
        private int _ProgressValue;
        private string _ErrorMsg = string.Empty;
        private bool _bCloseEnable;

        public int ProgressValue
        {
            get { return _ProgressValue; }
            set { SetProperty(ref _ProgressValue, value); }
        }
        public string ErrorMsg
        {
            get { return _ErrorMsg; }
            set { SetProperty(ref _ErrorMsg, value); }
        }
        public bool bCloseEnable
        {
            get { return _bCloseEnable; }
            set { SetProperty(ref _bCloseEnable, value); }
        }

        public void AddMessage(string message)
        {
            ErrorMsg += message + Environment.NewLine;
        }

        /// <summary>
        /// Writes the lines to the bar; a failure or a bar that does not answer is shown in the
        /// messages. Close is enabled either way.
        /// </summary>
        public void Burn(SerialPortControl serialPort, List<string> lines)
        {
            try
            {
                serialPort.WriteLines(lines, n => ProgressValue = n * 100 / lines.Count);
                AddMessage("Burn done: " + lines.Count + " lines.");
            }
            catch (Exception e)
            {
                log.Error("Burn " + e.ToString());
                AddMessage("Burn failed: " + e.Message);
            }
            bCloseEnable = true;
        }

        /// <summary>
        /// The firmware flasher has ended; its lines are in the messages.
        /// </summary>
        public void FirmwareDone()
        {
            ProgressValue = 100;
            bCloseEnable = true;
        }
    }
}
