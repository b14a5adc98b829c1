/*
 * Holds a fixed list of eight phase groups and hands out that one list, so every caller of the
 * same instance sees any change made to it.
 */
using System.Collections.ObjectModel;

namespace LightbarSetting.Models
{
    public class GroupModel
    {
        /// <summary>
        /// Hex is the GroupID minus one written as two hex digits; for example, GroupID 5 maps to
        /// 04.
        /// </summary>
        private ObservableCollection<Group> _PhaseGroups = new ObservableCollection<Group>()
        {
            new Group(){GroupID="1", GroupName="1 (+0)", Hex="00"},
            new Group(){GroupID="2", GroupName="2", Hex="01"},
            new Group(){GroupID="3", GroupName="3 (+1/4)", Hex="02"},
            new Group(){GroupID="4", GroupName="4", Hex="03"},
            new Group(){GroupID="5", GroupName="5 (+1/2)", Hex="04"},
            new Group(){GroupID="6", GroupName="6", Hex="05"},
            new Group(){GroupID="7", GroupName="7 (+3/4)", Hex="06"},
            new Group(){GroupID="8", GroupName="8", Hex="07"}
        };

        public ObservableCollection<Group> GetPhaseGroups()
        {
            return _PhaseGroups;
        }
    }
}
