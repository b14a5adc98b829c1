/*
 * Reads the bar's stored lines over a serial port into HexData and reports the outcome in
 * ResultMsg and ErrorMsg for the Import window to show.
 */
using System;
using System.Collections.Generic;
using BindingLibrary;
using log4net;
using LightbarSetting.RS232;

namespace LightbarSetting.ViewModels
{
    /// <summary>
    /// DataContext of the Import window (import.xaml): reads the lines stored in the bar.
    /// </summary>
    public class vmImport : NotifyPropertyBase
    {
        private static readonly ILog log = LogManager.GetLogger(typeof(vmImport));
        private SerialPortControl serialPort;
        private int _ProgressValue;
        private string _ResultMsg;
        private string _ErrorMsg;

        /// <summary>
        /// Without an argument it creates its own SerialPortControl instead of taking one from the
        /// caller.
        /// </summary>
        public vmImport() : this(new SerialPortControl())
        {
        }

        public vmImport(SerialPortControl port)
        {
            serialPort = port;
            HexData = new List<string>();
        }

        /// <summary>
        /// The bar's lines, one per wire and the settings line; empty when the read failed.
        /// </summary>
        public List<string> HexData { get; private set; }

        public int ProgressValue
        {
            get { return _ProgressValue; }
            set { SetProperty(ref _ProgressValue, value); }
        }
        public string ResultMsg
        {
            get { return _ResultMsg; }
            set { SetProperty(ref _ResultMsg, value); }
        }
        public string ErrorMsg
        {
            get { return _ErrorMsg; }
            set { SetProperty(ref _ErrorMsg, value); }
        }

        public void ImportStart()
        {
            // Cleared before the read, so a read that throws leaves HexData empty, not holding
            // lines from an earlier import.
            HexData = new List<string>();
            try
            {
                HexData = serialPort.ReadLines();
                // Reached only when ReadLines returns. On failure ProgressValue keeps its old
                // value, and only the two messages change.
                ProgressValue = 100;
                ResultMsg = "Import done: " + HexData.Count + " lines.";
            }
            catch (Exception e)
            {
                log.Error("ImportStart " + e.ToString());
                ResultMsg = "Import failed.";
                ErrorMsg = e.Message;
            }
        }
    }
}
