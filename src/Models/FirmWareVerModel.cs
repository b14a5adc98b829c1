/*
 * Keeps a list of light bar firmware entries, each a code string and a file name, and hands out
 * the last listed one as the current firmware.
 */
using BindingLibrary;
using LightbarSetting.Common;
using System.Collections.ObjectModel;
using System.Linq;
using static LightbarSetting.Common.SelectedBuild;

namespace LightbarSetting.Models
{
    /// <summary>
    /// The list belongs to each instance, and the entry returned is the stored object, not a copy.
    /// </summary>
    internal class FirmWareVerModel
    {
        /// <summary>
        /// 取得最新的燈條韌體檔名
        /// 須更名韌體，請在下方的ObservableCollection _FirmWareVer新增FirmWareVer、改變數值
        /// </summary>
        public FirmWareVer GetNewFirmWareVer()
        {
            // Last() takes the final element in insertion order, so a newer entry must be appended
            // at the end of the list; on an empty list it throws InvalidOperationException.
            return _FirmWareVer.Last();
        }

        /// <summary>
        /// FirmWareVer集合，擺放燈條韌體來源
        /// </summary>
        private ObservableCollection<FirmWareVer> _FirmWareVer = new ObservableCollection<FirmWareVer>()
        {
            new FirmWareVer()
            {
                FirmWareCode="19,24,05,22",
                FirmWareFileName="SELVAVEX (CONFIDENTIAL)_L017-BF-V1.19(STM32G491-20240522)"
            },

        };


    }
    public class FirmWareVer : NotifyPropertyBase
    {
        private string _FirmWareCode;
        public string FirmWareCode
        {
            get { return _FirmWareCode; }
            set { SetProperty(ref _FirmWareCode, value); }
        }
        private string _FirmWareFileName;
        public string FirmWareFileName
        {
            get { return _FirmWareFileName; }
            set { SetProperty(ref _FirmWareFileName, value); }
        }
    }

}
