/*
 * Plain data holders for light bar patterns: LH_Pattern and Phase_Group carry the same four string
 * lists, BarPattern pairs a BarFlash and a BarLamp value with one of each, and BarFlashValue holds
 * one pattern string and one phase string.
 */
using System.Collections.Generic;

namespace LightbarSetting.Models
{
    public class LH_Pattern
    {

        /// <summary>
        /// These lists start null; nothing here creates them.
        /// </summary>
        public List<string> AL { get; set; }
        public List<string> CL { get; set; }

        public List<string> FST { get; set; }
        public List<string> RST { get; set; }

    }
    public class Phase_Group
    {
        public List<string> AL { get; set; }
        public List<string> CL { get; set; }


        public List<string> FST { get; set; }
        public List<string> RST { get; set; }
    }


    class BarPattern
    {
        public BarFlash BarFlashName { get; set; }
        public BarLamp BarLampCount { get; set; }
        public LH_Pattern Pattern { get; set; }

        public Phase_Group Phase { get; set; }
    }





    public class BarFlashValue
    {
        public string TempPattern { get; set; }
        public string TempPhase { get; set; }
    }
}
