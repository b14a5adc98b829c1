/*
 * Provides two fixed code tables, light split modes and actions, as plain Lists returned by
 * reference. Edits by one caller are therefore visible to later callers, but they raise no change
 * notifications.
 */
using System.Collections.Generic;
using System.Windows;
using LightbarSetting;
using LightbarSetting.Common;
using LightbarSetting.Properties;

namespace LightbarSetting.Models
{
    public class HexModel
    {
        /// <summary>
        /// In both tables ID is the decimal form of Hex, counting up from 0.
        /// </summary>
        private List<HexSet> _LightSplitData = new List<HexSet>
        {
            new HexSet{ ID = "0", Name="None",Abbr="None",Hex ="00"},
            new HexSet{ ID = "1", Name="Short",Abbr="Short",Hex ="01"},
            new HexSet{ ID = "2",Name="Split",Abbr = "Split",Hex ="02"},
        };

        public List<HexSet> GetLightSplitData()
        {
            return _LightSplitData;
        }

        /// <summary>
        /// Action codes run from 00 to 05, and No Define is the only row with an empty Abbr.
        /// </summary>
        private List<HexSet> _ActionData = new List<HexSet>
        {
            new HexSet{ ID = "0", Name = "No Define",Abbr="",Hex ="00"},
            new HexSet{ ID = "1", Name = "Lighthead Pattern",Abbr = "LH",Hex ="01"},
            new HexSet{ ID = "2", Name = "Bar Pattern",Abbr = "Bar",Hex ="02"},
            new HexSet{ ID = "3", Name = "Pulse Pattern",Abbr = "Pulse",Hex ="03"},
            new HexSet{ ID = "4", Name = "Traffic Advisor",Abbr = "TA",Hex ="04"},
            new HexSet{ ID = "5", Name = "Off",Abbr = "Off",Hex ="05"},
        };

        public List<HexSet> GetActionData()
        {
            return _ActionData;
        }
    }
}
