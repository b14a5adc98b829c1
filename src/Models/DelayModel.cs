/*
 * Supplies a fixed list of three delay choices, returned as the same shared collection on every
 * call.
 */
using System.Windows;
using LightbarSetting;
using LightbarSetting.Common;
using LightbarSetting.Properties;
using System.Collections.ObjectModel;

namespace LightbarSetting.Models
{
    public class DelayModel
    {
        /// <summary>
        /// Hex numbers the rows 01 to 03 in order rather than encoding the seconds, while DelaySec
        /// matches the number in DelayID.
        /// </summary>
        private ObservableCollection<Delay> _DelayData = new ObservableCollection<Delay> {
           new Delay { DelayID = "5", DelayName = "5 Seconds",DelaySec = 5, Hex = "01" },
           new Delay { DelayID = "15", DelayName = "15 Seconds",DelaySec = 15, Hex = "02" },
           new Delay { DelayID = "30", DelayName = "30 Seconds",DelaySec = 30, Hex = "03" } 
        };

        public ObservableCollection<Delay> GetDelayData()
        {
            return _DelayData;
        }
    }
}
