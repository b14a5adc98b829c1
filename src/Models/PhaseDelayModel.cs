/*
 * Supplies eight fixed phase entries whose Value rises by 45 per phase, from 45 at phase 1 to 360
 * at phase 8.
 */
using System.Collections.ObjectModel;

namespace LightbarSetting.Models
{
    internal class PhaseDelayModel
    {
        public ObservableCollection<PhaseDelay> Get_PhaseDelayData()
        {
            // Returns the same collection on each call.
            return _PhaseDelay;
        }

        private ObservableCollection<PhaseDelay> _PhaseDelay = new ObservableCollection<PhaseDelay>()
        {
             new PhaseDelay { Phase = "1", Value=45 }
            ,new PhaseDelay { Phase = "2", Value=90 }
            ,new PhaseDelay { Phase = "3", Value=135 }
            ,new PhaseDelay { Phase = "4", Value=180 }
            ,new PhaseDelay { Phase = "5", Value=225 }
            ,new PhaseDelay { Phase = "6", Value=270 }
            ,new PhaseDelay { Phase = "7", Value=315 }
            ,new PhaseDelay { Phase = "8", Value=360 }
        };
    }
    internal class PhaseDelay
    {
        public string Phase { get; set; }
        /// <summary>
        /// No entry in the table sets Delay, so it stays null.
        /// </summary>
        public string Delay { get; set; }
        public int Value { get; set; }
    }
}
