/*
 * Holds three fixed tables of PatternCodeSet entries, grouped by ColorCount. The first has single
 * colors plus a few special entries, the second two-color combinations, and the third three-color
 * combinations. Each getter returns the model's own collection, so changes made through it are
 * seen by later calls on the same model. GetAllPatternCodeList instead builds a new list that
 * joins the three tables in order.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace LightbarSetting.Models
{
    public class PatternCodeModel
    {
        /// <summary>
        /// Single-color entries. Here StrColor holds a color string and BgColor a style name. Seq
        /// skips 6 and ends at 99, so it gives an order, not a position. ShowInStep02 holds the
        /// text Visible or Collapsed rather than a boolean.
        /// </summary>
        private ObservableCollection<PatternCodeSet> PatternCodeColorNo1 = new ObservableCollection<PatternCodeSet>()
        {
             new PatternCodeSet { Seq = 1,Name="Red", PatternCode="R", Hex="1B",ColorCount=1, BgColor ="StyRedColor", StrColor="#FFE60012", FontColor="StyWhiteColor",      ShowInStep02="Visible",Enable = true }
            ,new PatternCodeSet { Seq = 2,Name="Blue", PatternCode="B", Hex="0B",ColorCount=1, BgColor ="StyBlueColor", StrColor="#FF0090D3", FontColor="StyWhiteColor",     ShowInStep02="Visible",Enable = true }
            ,new PatternCodeSet { Seq = 3,Name="Green", PatternCode="G", Hex="10",ColorCount=1, BgColor ="StyGreenColor", StrColor="#FF00A140", FontColor="StyWhiteColor",   ShowInStep02="Visible",Enable = true }
            ,new PatternCodeSet { Seq = 4,Name="Amber", PatternCode="A", Hex="0A",ColorCount=1, BgColor ="StyAmberColor", StrColor="#FFE6B100", FontColor="StyWhiteColor",   ShowInStep02="Visible",Enable = true }
            ,new PatternCodeSet { Seq = 5,Name="White", PatternCode="W", Hex="20",ColorCount=1, BgColor ="StyWhiteColor", StrColor="#FFFFFFFF", FontColor="StyBlackColor",   ShowInStep02="Visible",Enable = true }
            ,new PatternCodeSet { Seq = 7,Name="TD", PatternCode="7", Hex="07",ColorCount=1, BgColor ="StyWhiteColor", StrColor="#FFFFFFFF", FontColor="StyBlackColor",      ShowInStep02="Collapsed",Enable = true }
            ,new PatternCodeSet { Seq = 8,Name="GATSO", PatternCode="X", Hex="21" , ColorCount=1, BgColor ="StyBlueColor", StrColor="#FF0090D3", FontColor="StyWhiteColor",  ShowInStep02="Collapsed" ,Enable = true}
            ,new PatternCodeSet { Seq = 9,Name="AL", PatternCode="8", Hex="08" , ColorCount=1, BgColor ="StyWhiteColor", StrColor="#FFFFFFFF", FontColor="StyBlackColor", ShowInStep02="Collapsed" ,Enable = true}
            ,new PatternCodeSet { Seq = 10,Name="X", PatternCode="0", Hex="00" , ColorCount=1, BgColor ="StyTransparentColor", StrColor="#00FFFFFF", FontColor="StyBlackColor", ShowInStep02="Visible",Enable = true}
            ,new PatternCodeSet { Seq = 99,Name="Hide", PatternCode="FE", Hex="FE" , ColorCount=1, BgColor ="StyTransparentColor", StrColor="#00FFFFFF", FontColor="StyBlackColor", ShowInStep02="Collapsed",Enable = true}
          };
        /// <summary>
        /// Two-color entries. Here StrColor is an image path and BgColor an image key, not a color.
        /// Seq repeats in this table, since two entries have 5 and two have 9. The Name GATSO also
        /// appears in the single-color table, so a lookup by Seq or Name can match more than one
        /// entry.
        /// </summary>
        private ObservableCollection<PatternCodeSet> PatternCodeColorNo2 = new ObservableCollection<PatternCodeSet>() {
             new PatternCodeSet { Seq = 1,Name="RB", PatternCode="S", Hex="1C",ColorCount=2, BgColor ="imgRB", StrColor="./Img/RB.png"   , FontColor="StyBlackColor",ShowInStep02="Visible" ,Enable = true}
            ,new PatternCodeSet { Seq = 2,Name="RA", PatternCode="M", Hex="16",ColorCount=2, BgColor ="imgRA", StrColor="./Img/RA.png"   , FontColor="StyBlackColor",ShowInStep02="Visible" ,Enable = true}
            ,new PatternCodeSet { Seq = 3,Name="RW", PatternCode="J", Hex="13",ColorCount=2, BgColor ="imgRW", StrColor="./Img/RW.png"   , FontColor="StyBlackColor",ShowInStep02="Visible" ,Enable = true}

            ,new PatternCodeSet { Seq = 5,Name="BA", PatternCode="C", Hex="0C",ColorCount=2, BgColor ="imgBA", StrColor="./Img/BA.png"   , FontColor="StyBlackColor",ShowInStep02="Visible" ,Enable = true}
            ,new PatternCodeSet { Seq = 6,Name="BW", PatternCode="K", Hex="14",ColorCount=2, BgColor ="imgBW", StrColor="./Img/BW.png"   , FontColor="StyBlackColor",ShowInStep02="Visible" ,Enable = true}

            ,new PatternCodeSet { Seq = 7,Name="GA", PatternCode="E", Hex="0E",ColorCount=2, BgColor ="imgGA", StrColor="./Img/GA.png"   , FontColor="StyBlackColor",ShowInStep02="Visible" ,Enable = true}
            ,new PatternCodeSet { Seq = 8,Name="GW", PatternCode="H", Hex="11",ColorCount=2, BgColor ="imgGW", StrColor="./Img/GW.png"   , FontColor="StyBlackColor",ShowInStep02="Visible" ,Enable = true}

            ,new PatternCodeSet { Seq = 9,Name="AW", PatternCode="L", Hex="15",ColorCount=2, BgColor ="imgAW", StrColor="./Img/AW.png"   , FontColor="StyBlackColor",ShowInStep02="Visible" ,Enable = true}
            ,new PatternCodeSet { Seq = 9,Name="WA", PatternCode="V", Hex="1F",ColorCount=2, BgColor ="imgWA", StrColor="./Img/WA.png"   , FontColor="StyBlackColor",ShowInStep02="Visible" ,Enable = true}

            ,new PatternCodeSet { Seq = 5,Name="GATSO", PatternCode="Z", Hex="23" , ColorCount=2, BgColor ="imgBA", StrColor="./Img/BA.png", FontColor="StyBlackColor",ShowInStep02="Collapsed" ,Enable = true}
        };
        /// <summary>
        /// Three-color entries, with Seq running 1 to 7 without repeats. StrColor and BgColor use
        /// the image form of the two-color table.
        /// </summary>
        private ObservableCollection<PatternCodeSet> PatternCodeColorNo3 = new ObservableCollection<PatternCodeSet>() {
             new PatternCodeSet { Seq = 1,Name="RBA", PatternCode="T", Hex="1D",ColorCount=3, BgColor ="imgRBA", StrColor="./Img/RBA.png"   , FontColor="StyBlackColor",ShowInStep02="Visible" ,Enable = true}
            ,new PatternCodeSet { Seq = 2,Name="RBW", PatternCode="U", Hex="1E",ColorCount=3, BgColor ="imgRBW", StrColor="./Img/RBW.png"   , FontColor="StyBlackColor",ShowInStep02="Visible" ,Enable = true}
            ,new PatternCodeSet { Seq = 3,Name="RAW", PatternCode="N", Hex="17",ColorCount=3, BgColor ="imgRAW", StrColor="./Img/RAW.png"   , FontColor="StyBlackColor",ShowInStep02="Visible" ,Enable = true}
           
            ,new PatternCodeSet { Seq = 4,Name="BAW", PatternCode="D", Hex="0D",ColorCount=3, BgColor ="imgBAW", StrColor="./Img/BAW.png"   , FontColor="StyBlackColor",ShowInStep02="Visible" ,Enable = true}
           
            ,new PatternCodeSet { Seq = 5,Name="GAW", PatternCode="F", Hex="0F",ColorCount=3, BgColor ="imgGAW", StrColor="./Img/GAW.png"   , FontColor="StyBlackColor",ShowInStep02="Visible" ,Enable = true}
 
            ,new PatternCodeSet { Seq = 6,Name="RGA", PatternCode="O", Hex="18",ColorCount=3, BgColor ="imgRGA", StrColor="./Img/RGA.png"   , FontColor="StyBlackColor",ShowInStep02="Visible" ,Enable = true}
            ,new PatternCodeSet { Seq = 7,Name="RGW", PatternCode="Q", Hex="1A",ColorCount=3, BgColor ="imgRGW", StrColor="./Img/RGW.png"   , FontColor="StyBlackColor",ShowInStep02="Visible" ,Enable = true}
        };
        /// <summary>
        /// Each call returns the same collection instance that this model holds.
        /// </summary>
        public ObservableCollection<PatternCodeSet> GetPatternCodeColorNo1()
        {
            return (PatternCodeColorNo1);
        }
        public ObservableCollection<PatternCodeSet> GetPatternCodeColorNo2()
        {
            return (PatternCodeColorNo2);
        }
        public ObservableCollection<PatternCodeSet> GetPatternCodeColorNo3()
        {
            return (PatternCodeColorNo3);
        }

        /// <summary>
        /// Joins the tables in order (single, two, then three colors) into 27 entries. The list
        /// itself is new, so adding to or removing from it leaves the three tables unchanged. Hex
        /// differs on all 27 entries, so Hex picks out exactly one entry in the joined list, unlike
        /// Seq or Name.
        /// </summary>
        public List<PatternCodeSet> GetAllPatternCodeList()
        {
            // Copying the first table through the constructor puts its entries first, in their
            // table order.
            List<PatternCodeSet> lstPatternCode = new List<PatternCodeSet>(PatternCodeColorNo1);
            
            for (int i = 0; i < PatternCodeColorNo2.Count(); i++)
            {
                lstPatternCode.Add(PatternCodeColorNo2[i]);
            }
            for (int j = 0; j < PatternCodeColorNo3.Count(); j++)
            {
                lstPatternCode.Add(PatternCodeColorNo3[j]);
            }
            return lstPatternCode;
        }


    }
    /// <summary>
    /// Pairs a TA flash style and a direction with a starting pattern value; TrafficPatternModel
    /// holds the fixed table of these.
    /// </summary>
    public class TrafficPattern
    {
        public TAFlash TAFlashName { get; set; }
        /// <summary>
        /// Traffic Right ; Traffic Left ; Traffic Center
        /// </summary>
        public TADirection TADirection { get; set; }
        /// <summary>
        /// Gives the starting value for the pair. TrafficPatternModel's table shows how the starts
        /// are spaced.
        /// </summary>
        public int PatternValueStart { get; set; }

    }
}
