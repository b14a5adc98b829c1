/*
 * Supplies the three output choices, each paired with a two-digit hex code, through one list
 * shared by all callers.
 */
using System.Collections.ObjectModel;

namespace LightbarSetting.Models
{
    public class Output2Model
    {
        /// <summary>
        /// Entries are ordered Rear, Front, No, which is the reverse of their hex codes 02, 01, 00.
        /// </summary>
        private ObservableCollection<Output2> _Output2Data = new ObservableCollection<Output2>()
        { 
            new Output2() { Output2ID = "Rear", Output2Name = "Rear Lightheads", Hex = "02"},
            new Output2() { Output2ID = "Front", Output2Name = "Front Lightheads", Hex="01"},
            new Output2() { Output2ID = "No", Output2Name = "No Output", Hex = "00"}
        };

        public ObservableCollection<Output2> GetOutput2Data()
        {
            return _Output2Data;
        }
    }
}
