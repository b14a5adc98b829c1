/*
 * Provides a fixed table of 33 TrafficPattern entries, one for each of 11 TAFlash styles in each
 * of 3 TADirection values. Two dictionaries give display text for each style and each direction.
 * The field initializer builds the table and the constructor builds the dictionaries, so both are
 * ready once a model exists. Each model gets its own table and dictionaries.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace LightbarSetting.Models
{
    public class TrafficPatternModel
    {
        /// <summary>
        /// Holds display text for each flash style. The public setter lets a caller replace the
        /// dictionary after construction, and reading a key that is not present throws
        /// KeyNotFoundException.
        /// </summary>
        public Dictionary<TAFlash, string > Dic_TAFlash { get; set; }
        /// <summary>
        /// Holds display text for each direction, with the same setter and lookup rules as
        /// Dic_TAFlash.
        /// </summary>
        public Dictionary<TADirection, string> Dic_TADirection { get; set; }
        /// <summary>
        /// Entries are grouped by style, three per style, in the order Right, Left, Center. Within
        /// a style the starts are s, s+9 and s+14. Each style's s is 15 above the previous one: 1,
        /// 16, 31, and so on up to 151. The table's largest start is 165, for BlinkSolid at Center.
        /// </summary>
        private ObservableCollection<TrafficPattern> _TrafficPatternData = new ObservableCollection<TrafficPattern>() {
                  new TrafficPattern(){
                       // The first group, SweepSingle, has Right at 1, Left at 10 and Center at
                       // 15, fitting the s, s+9, s+14 rule with s = 1.
                       TAFlashName =  TAFlash.SweepSingle
                      ,TADirection =  TADirection .TrafficRight
                      ,PatternValueStart =1
                  },
                  new TrafficPattern(){
                       TAFlashName =  TAFlash.SweepSingle
                      ,TADirection =  TADirection .TrafficLeft
                      ,PatternValueStart =10
                  },
                   new TrafficPattern(){
                       TAFlashName =  TAFlash.SweepSingle
                      ,TADirection =  TADirection .TrafficCenter
                      ,PatternValueStart =15
                  },
                 new TrafficPattern(){
                       TAFlashName =  TAFlash.SweepDouble
                      ,TADirection =  TADirection .TrafficRight
                      ,PatternValueStart =16
                  },
                  new TrafficPattern(){
                       TAFlashName =  TAFlash.SweepDouble
                      ,TADirection =  TADirection .TrafficLeft
                      ,PatternValueStart =25
                  },
                   new TrafficPattern(){
                       TAFlashName =  TAFlash.SweepDouble
                      ,TADirection =  TADirection .TrafficCenter
                      ,PatternValueStart =30
                  },
                  new TrafficPattern(){
                       TAFlashName =  TAFlash.SweepTriple
                      ,TADirection =  TADirection .TrafficRight
                      ,PatternValueStart =31
                  },
                  new TrafficPattern(){
                       TAFlashName =  TAFlash.SweepTriple
                      ,TADirection =  TADirection .TrafficLeft
                      ,PatternValueStart =40
                  },
                   new TrafficPattern(){
                       TAFlashName =  TAFlash.SweepTriple
                      ,TADirection =  TADirection .TrafficCenter
                      ,PatternValueStart =45
                  },
                 //end
                 new TrafficPattern(){
                       TAFlashName =  TAFlash.SweepSingleEndx2
                      ,TADirection =  TADirection .TrafficRight
                      ,PatternValueStart =46
                  },
                  new TrafficPattern(){
                       TAFlashName =  TAFlash.SweepSingleEndx2
                      ,TADirection =  TADirection .TrafficLeft
                      ,PatternValueStart =55
                  },
                   new TrafficPattern(){
                       TAFlashName =  TAFlash.SweepSingleEndx2
                      ,TADirection =  TADirection .TrafficCenter
                      ,PatternValueStart =60
                  },
                  //solid
                   new TrafficPattern(){
                       TAFlashName =  TAFlash.Solid
                      ,TADirection =  TADirection .TrafficRight
                      ,PatternValueStart =61
                  },
                  new TrafficPattern(){
                       TAFlashName =  TAFlash.Solid
                      ,TADirection =  TADirection .TrafficLeft
                      ,PatternValueStart =70
                  },
                   new TrafficPattern(){
                       TAFlashName =  TAFlash.Solid
                      ,TADirection =  TADirection .TrafficCenter
                      ,PatternValueStart =75
                  },
                   //endx2
                   new TrafficPattern(){
                       TAFlashName =  TAFlash.SolidEndx2
                      ,TADirection =  TADirection .TrafficRight
                      ,PatternValueStart =76
                  },
                  new TrafficPattern(){
                       TAFlashName =  TAFlash.SolidEndx2
                      ,TADirection =  TADirection .TrafficLeft
                      ,PatternValueStart =85
                  },
                   new TrafficPattern(){
                       TAFlashName =  TAFlash.SolidEndx2
                      ,TADirection =  TADirection .TrafficCenter
                      ,PatternValueStart =90
                  },
                   //chaser
                   new TrafficPattern(){
                       TAFlashName =  TAFlash.SolidChaser
                      ,TADirection =  TADirection .TrafficRight
                      ,PatternValueStart =91
                  },
                  new TrafficPattern(){
                       TAFlashName =  TAFlash.SolidChaser
                      ,TADirection =  TADirection .TrafficLeft
                      ,PatternValueStart =100
                  },
                   new TrafficPattern(){
                       TAFlashName =  TAFlash.SolidChaser
                      ,TADirection =  TADirection .TrafficCenter
                      ,PatternValueStart =105
                  },
                   //fade
                   new TrafficPattern(){
                       TAFlashName =  TAFlash.SolidFade
                      ,TADirection =  TADirection .TrafficRight
                      ,PatternValueStart =106
                  },
                  new TrafficPattern(){
                       TAFlashName =  TAFlash.SolidFade
                      ,TADirection =  TADirection .TrafficLeft
                      ,PatternValueStart =115
                  },
                   new TrafficPattern(){
                       TAFlashName =  TAFlash.SolidFade
                      ,TADirection =  TADirection .TrafficCenter
                      ,PatternValueStart =120
                  },
                   //blink
                   new TrafficPattern(){
                       TAFlashName =  TAFlash.BlinkDouble
                      ,TADirection =  TADirection .TrafficRight
                      ,PatternValueStart =121
                  },
                  new TrafficPattern(){
                       TAFlashName =  TAFlash.BlinkDouble
                      ,TADirection =  TADirection .TrafficLeft
                      ,PatternValueStart =130
                  },
                   new TrafficPattern(){
                       TAFlashName =  TAFlash.BlinkDouble
                      ,TADirection =  TADirection .TrafficCenter
                      ,PatternValueStart =135
                  },
                   new TrafficPattern(){
                       TAFlashName =  TAFlash.BlinkTriple
                      ,TADirection =  TADirection .TrafficRight
                      ,PatternValueStart =136
                  },
                  new TrafficPattern(){
                       TAFlashName =  TAFlash.BlinkTriple
                      ,TADirection =  TADirection .TrafficLeft
                      ,PatternValueStart =145
                  },
                   new TrafficPattern(){
                       TAFlashName =  TAFlash.BlinkTriple
                      ,TADirection =  TADirection .TrafficCenter
                      ,PatternValueStart =150
                  },
                   new TrafficPattern(){
                       TAFlashName =  TAFlash.BlinkSolid
                      ,TADirection =  TADirection .TrafficRight
                      ,PatternValueStart =151
                  },
                  new TrafficPattern(){
                       TAFlashName =  TAFlash.BlinkSolid
                      ,TADirection =  TADirection .TrafficLeft
                      ,PatternValueStart =160
                  },
                   new TrafficPattern(){
                       TAFlashName =  TAFlash.BlinkSolid
                      ,TADirection =  TADirection .TrafficCenter
                      ,PatternValueStart =165
                  },
        };
        public TrafficPatternModel()
        {
            // Only the dictionaries are filled here, because the table field's initializer has
            // already run before this body.
            InitDictionary();
        }
        /// <summary>
        /// Builds both dictionaries from scratch, so calling it again replaces them instead of
        /// adding to them.
        /// </summary>
        private void InitDictionary()
        {
            //Dic_TAFlash
            Dic_TAFlash = new Dictionary<TAFlash, string>();
            // Both dictionaries are new on every call, so the Add calls below cannot hit keys left
            // from an earlier fill. Add still throws if the same key is listed twice.
            Dic_TADirection = new Dictionary<TADirection, string>();

            // Each of the 11 TAFlash styles used in the table has one entry here, so every table
            // entry's style has display text.
            Dic_TAFlash.Add(TAFlash.SweepSingle, "Sweep Single");
            Dic_TAFlash.Add(TAFlash.SweepDouble, "Sweep Double");
            Dic_TAFlash.Add(TAFlash.SweepTriple, "Sweep Triple");
            Dic_TAFlash.Add(TAFlash.SweepSingleEndx2, "Sweep Single End x2");
            // The text for Solid is Solid Single, not the enum name, so display text cannot be
            // derived from the enum value.
            Dic_TAFlash.Add(TAFlash.Solid, "Solid Single");
            Dic_TAFlash.Add(TAFlash.SolidEndx2, "Solid End x2");
            Dic_TAFlash.Add(TAFlash.SolidChaser, "Solid Chaser");
            Dic_TAFlash.Add(TAFlash.SolidFade, "Solid Fade");
            Dic_TAFlash.Add(TAFlash.BlinkDouble, "Blink Double");
            Dic_TAFlash.Add(TAFlash.BlinkTriple, "Blink Triple");
            Dic_TAFlash.Add(TAFlash.BlinkSolid, "Blink Solid");

            // All three directions used in the table are listed here.
            Dic_TADirection.Add(TADirection.TrafficRight, "Traffic Right");
            Dic_TADirection.Add(TADirection.TrafficLeft, "Traffic Left");
            Dic_TADirection.Add(TADirection.TrafficCenter, "Traffic Center");
        }

        /// <summary>
        /// Returns the model's own collection, so changes made through it are seen by later calls
        /// on this model.
        /// </summary>
        public ObservableCollection<TrafficPattern> GetTrafficPatternData()
        {
            return _TrafficPatternData;
        }
    }
}
