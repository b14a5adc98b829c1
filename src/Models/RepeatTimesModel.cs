/*
 * Offers repeat counts one to five, each with its hex code, as a single list shared by all
 * callers.
 */
using System.Collections.ObjectModel;

namespace LightbarSetting.Models
{
    public class RepeatTimesModel
    {
        /// <summary>
        /// Hex is Times written as two digits; for example, 3 becomes 03.
        /// </summary>
        private ObservableCollection<RepeatTimes> repeatTimes = new ObservableCollection<RepeatTimes>()
        {
            new RepeatTimes(){Times = 1, Hex = "01"},
            new RepeatTimes(){Times = 2, Hex = "02"},
            new RepeatTimes(){Times = 3, Hex = "03"},
            new RepeatTimes(){Times = 4, Hex = "04"},
            new RepeatTimes(){Times = 5, Hex = "05"}
        };

        public ObservableCollection<RepeatTimes> GetRepeatTimes()
        {
            return repeatTimes;
        }
    }
}
