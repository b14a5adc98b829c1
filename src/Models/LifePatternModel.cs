/*
 * Builds a fixed catalogue of named light patterns, each pairing a display name with a table of
 * rows made of light name, sort number and offset value. The static constructor runs once and
 * fills fifteen static tables. Each instance's field initializer then wraps those tables in
 * eighteen LifePattern entries, and Get_LifePattern hands that list to the caller. This order
 * matters: the instance initializer reads filled tables only because C# always finishes the static
 * constructor before the first instance is built. Several entries are given the same table object,
 * and every instance is given the same static collections rather than fresh ones.
 */
using System.Collections.ObjectModel;

namespace LightbarSetting.Models
{
    /// <summary>
    /// Holds one piece of per-instance state, _LifePattern. Each construction makes a new outer
    /// list and new LifePattern objects. The light tables passed into them are the same static
    /// collection objects for every instance, so two models differ in their wrapper objects, not in
    /// the tables they hand over.
    /// </summary>
    class LifePatternModel
    {
        /// <summary>
        /// This initializer runs on every construction, before the constructor body, and reads the
        /// static tables. By then the static constructor has finished, so none of the references
        /// passed as LHData are null. If this field were made static, its initializer would run
        /// before the static constructor body and would capture null for every table. The list
        /// order here is the order callers see, with index 0 being All Pulsing and index 17 the _L6
        /// wig-wag.
        /// </summary>
        private ObservableCollection<LifePattern> _LifePattern = new ObservableCollection<LifePattern>()
        {
            new LifePattern(){LifePatternName="All Pulsing",LHData=_LifePatternData_NoOffset},
            new LifePattern(){LifePatternName="Clockwise Pulsing Chaser",LHData=_LifePatternData_LSQR},//顺时针脉冲闪烁
            new LifePattern(){LifePatternName="Anti-Clockwise Pulsing Chaser",LHData=_LifePatternData_LSQL},//逆时针脉冲闪烁
            new LifePattern(){LifePatternName="All Pulsing Fast",LHData=_LifePatternData_NoOffset},
            new LifePattern(){LifePatternName="Clockwise Pulsing Chaser Fast",LHData=_LifePatternData_LFSR},
            new LifePattern(){LifePatternName="Anti-Clockwise Pulsing Chaser Fast",LHData=_LifePatternData_LFSL},
            new LifePattern(){LifePatternName="Clockwise Pulsing Scan Fast",LHData=_LifePatternData_LCFR},
            new LifePattern(){LifePatternName="Anti-Clockwise Pulsing Scan Fast",LHData=_LifePatternData_LCFL},
            new LifePattern(){LifePatternName="Clockwise Pulsing Scan",LHData=_LifePatternData_LCSR},
            new LifePattern(){LifePatternName="Anti-Clockwise Pulsing Scan",LHData=_LifePatternData_LCSL},
            new LifePattern(){LifePatternName="Split Pulsing Chaser Fast",LHData=_LifePatternData_INOUT},
            new LifePattern(){LifePatternName="Split Pulsing Chaser",LHData=_LifePatternData_LSIO},
            new LifePattern(){LifePatternName="Split Pulsing Scan",LHData=_LifePatternData_INOUT},
            new LifePattern(){LifePatternName="Split Pulsing Scan Fast",LHData=_LifePatternData_INOUT},
            new LifePattern(){LifePatternName="In-Out Pulsing Scan Wig-Wag",LHData=_LifePatternData_LCSIOI},
            new LifePattern(){LifePatternName="In-Out Pulsing Scan Wig-Wag_L12",LHData=_LifePatternData_LCSIOI_L12},
            new LifePattern(){LifePatternName="In-Out Pulsing Scan Wig-Wag_L8",LHData=_LifePatternData_LCSIOI_L8},
            new LifePattern(){LifePatternName="In-Out Pulsing Scan Wig-Wag_L6",LHData=_LifePatternData_LCSIOI_L6},
        };
        /// <summary>
        /// Like every table field here, this one has no initializer, so it stays null until the
        /// static constructor assigns it. It is a single object shared across all instances. This
        /// table lists the base 26 lights with every OffSet "0".
        /// </summary>
        private static ObservableCollection<LifePatternLightSort> _LifePatternData_NoOffset;
        /// <summary>
        /// Step-3 table whose zero is LightFront01; values run 0 to 72, and 33 is the only value
        /// two lights share.
        /// </summary>
        private static ObservableCollection<LifePatternLightSort> _LifePatternData_LSQR;
        /// <summary>
        /// Step-3 table whose zero is LightRear01; values run 0 to 72, and 30 is the only value two
        /// lights share.
        /// </summary>
        private static ObservableCollection<LifePatternLightSort> _LifePatternData_LSQL;

        /// <summary>
        /// The body is empty because all setup has already happened by the time it runs. The
        /// _LifePattern initializer runs just before this body, and the static constructor runs
        /// once before the first instance.
        /// </summary>
        public LifePatternModel()
        {

        }
        /// <summary>
        /// Runs once, before the type is first used. It builds the fifteen tables one after another
        /// and stores each in its static field. Each table is a new ObservableCollection, so no two
        /// fields hold the same collection object, even where the rows are identical. LHName,
        /// LHSort and OffSet are all set as strings, never as numbers.
        /// </summary>
        static LifePatternModel()
        {
            // Sets the base order that most tables repeat: LightAlley02, LightCorner02,
            // LightFront10 down to LightFront01, LightCorner01, LightCorner04, LightRear10 down to
            // LightRear01, LightCorner03, LightAlley01. LHSort numbers these rows 1 to 26 in that
            // order, and every OffSet is "0".
            ObservableCollection<LifePatternLightSort> listloc = new ObservableCollection<LifePatternLightSort>();
            listloc.Add(new LifePatternLightSort { LHName = "LightAlley02", LHSort = "1", OffSet = "0" });
            listloc.Add(new LifePatternLightSort { LHName = "LightCorner02", LHSort = "2", OffSet = "0" });
            listloc.Add(new LifePatternLightSort { LHName = "LightFront10", LHSort = "3", OffSet = "0" });
            listloc.Add(new LifePatternLightSort { LHName = "LightFront09", LHSort = "4", OffSet = "0" });
            listloc.Add(new LifePatternLightSort { LHName = "LightFront08", LHSort = "5", OffSet = "0" });
            listloc.Add(new LifePatternLightSort { LHName = "LightFront07", LHSort = "6", OffSet = "0" });
            listloc.Add(new LifePatternLightSort { LHName = "LightFront06", LHSort = "7", OffSet = "0" });
            listloc.Add(new LifePatternLightSort { LHName = "LightFront05", LHSort = "8", OffSet = "0" });
            listloc.Add(new LifePatternLightSort { LHName = "LightFront04", LHSort = "9", OffSet = "0" });
            listloc.Add(new LifePatternLightSort { LHName = "LightFront03", LHSort = "10", OffSet = "0" });
            listloc.Add(new LifePatternLightSort { LHName = "LightFront02", LHSort = "11", OffSet = "0" });
            listloc.Add(new LifePatternLightSort { LHName = "LightFront01", LHSort = "12", OffSet = "0" });
            // From here the rows move from the front run to the rear run. The two corner rows sit
            // next to each other, as LHSort 13 and 14.
            listloc.Add(new LifePatternLightSort { LHName = "LightCorner01", LHSort = "13", OffSet = "0" });
            listloc.Add(new LifePatternLightSort { LHName = "LightCorner04", LHSort = "14", OffSet = "0" });
            listloc.Add(new LifePatternLightSort { LHName = "LightRear10", LHSort = "15", OffSet = "0" });
            listloc.Add(new LifePatternLightSort { LHName = "LightRear09", LHSort = "16", OffSet = "0" });
            listloc.Add(new LifePatternLightSort { LHName = "LightRear08", LHSort = "17", OffSet = "0" });
            listloc.Add(new LifePatternLightSort { LHName = "LightRear07", LHSort = "18", OffSet = "0" });
            listloc.Add(new LifePatternLightSort { LHName = "LightRear06", LHSort = "19", OffSet = "0" });
            listloc.Add(new LifePatternLightSort { LHName = "LightRear05", LHSort = "20", OffSet = "0" });
            listloc.Add(new LifePatternLightSort { LHName = "LightRear04", LHSort = "21", OffSet = "0" });
            listloc.Add(new LifePatternLightSort { LHName = "LightRear03", LHSort = "22", OffSet = "0" });
            listloc.Add(new LifePatternLightSort { LHName = "LightRear02", LHSort = "23", OffSet = "0" });
            listloc.Add(new LifePatternLightSort { LHName = "LightRear01", LHSort = "24", OffSet = "0" });
            listloc.Add(new LifePatternLightSort { LHName = "LightCorner03", LHSort = "25", OffSet = "0" });
            listloc.Add(new LifePatternLightSort { LHName = "LightAlley01", LHSort = "26", OffSet = "0" });
            // This one collection is passed to both All Pulsing entries.
            _LifePatternData_NoOffset = listloc;



            // Counts in steps of 3 away from LightFront01. LightFront02 is 3, LightFront03 is 6,
            // and so on, and after eleven steps LightAlley02 reaches 33.
            ObservableCollection<LifePatternLightSort> lists1 = new ObservableCollection<LifePatternLightSort>();
            lists1.Add(new LifePatternLightSort { LHName = "LightAlley02", LHSort = "1", OffSet = "33" });
            lists1.Add(new LifePatternLightSort { LHName = "LightCorner02", LHSort = "2", OffSet = "30" });
            lists1.Add(new LifePatternLightSort { LHName = "LightFront10", LHSort = "3", OffSet = "27" });
            lists1.Add(new LifePatternLightSort { LHName = "LightFront09", LHSort = "4", OffSet = "24" });
            lists1.Add(new LifePatternLightSort { LHName = "LightFront08", LHSort = "5", OffSet = "21" });
            lists1.Add(new LifePatternLightSort { LHName = "LightFront07", LHSort = "6", OffSet = "18" });
            lists1.Add(new LifePatternLightSort { LHName = "LightFront06", LHSort = "7", OffSet = "15" });
            lists1.Add(new LifePatternLightSort { LHName = "LightFront05", LHSort = "8", OffSet = "12" });
            lists1.Add(new LifePatternLightSort { LHName = "LightFront04", LHSort = "9", OffSet = "9" });
            lists1.Add(new LifePatternLightSort { LHName = "LightFront03", LHSort = "10", OffSet = "6" });
            lists1.Add(new LifePatternLightSort { LHName = "LightFront02", LHSort = "11", OffSet = "3" });
            // The zero of this table; every other value is measured up from here.
            lists1.Add(new LifePatternLightSort { LHName = "LightFront01", LHSort = "12", OffSet = "0" });
            // Holds the largest value, 72 = 24 × 3. That is well above its list neighbours
            // LightFront01 (0) and LightCorner04 (33), so the sequence does not simply continue at
            // this row.
            lists1.Add(new LifePatternLightSort { LHName = "LightCorner01", LHSort = "13", OffSet = "72" });
            // The rear run starts again at 33, the same value as LightAlley02, and climbs by 3 per
            // row to 69 on LightAlley01. Apart from this repeated 33, each multiple of 3 from 0 to
            // 72 belongs to exactly one light, which gives 25 distinct values for 26 rows.
            lists1.Add(new LifePatternLightSort { LHName = "LightCorner04", LHSort = "14", OffSet = "33" });
            lists1.Add(new LifePatternLightSort { LHName = "LightRear10", LHSort = "15", OffSet = "36" });
            lists1.Add(new LifePatternLightSort { LHName = "LightRear09", LHSort = "16", OffSet = "39" });
            lists1.Add(new LifePatternLightSort { LHName = "LightRear08", LHSort = "17", OffSet = "42" });
            lists1.Add(new LifePatternLightSort { LHName = "LightRear07", LHSort = "18", OffSet = "45" });
            lists1.Add(new LifePatternLightSort { LHName = "LightRear06", LHSort = "19", OffSet = "48" });
            lists1.Add(new LifePatternLightSort { LHName = "LightRear05", LHSort = "20", OffSet = "51" });
            lists1.Add(new LifePatternLightSort { LHName = "LightRear04", LHSort = "21", OffSet = "54" });
            lists1.Add(new LifePatternLightSort { LHName = "LightRear03", LHSort = "22", OffSet = "57" });
            lists1.Add(new LifePatternLightSort { LHName = "LightRear02", LHSort = "23", OffSet = "60" });
            lists1.Add(new LifePatternLightSort { LHName = "LightRear01", LHSort = "24", OffSet = "63" });
            lists1.Add(new LifePatternLightSort { LHName = "LightCorner03", LHSort = "25", OffSet = "66" });
            lists1.Add(new LifePatternLightSort { LHName = "LightAlley01", LHSort = "26", OffSet = "69" });
           
            // Only the Clockwise Pulsing Chaser entry is given this table.
            _LifePatternData_LSQR = lists1;



            // Mirror image of the LSQR table. The zero is now LightRear01, and counting runs the
            // other way round the list, still in steps of 3. The front side climbs from 30 on
            // LightAlley02 to 66 on LightCorner01.
            ObservableCollection<LifePatternLightSort> lists2 = new ObservableCollection<LifePatternLightSort>();
            lists2.Add(new LifePatternLightSort { LHName = "LightAlley02", LHSort = "1", OffSet = "30" });
            lists2.Add(new LifePatternLightSort { LHName = "LightCorner02", LHSort = "2", OffSet = "33" });
            lists2.Add(new LifePatternLightSort { LHName = "LightFront10", LHSort = "3", OffSet = "36" });
            lists2.Add(new LifePatternLightSort { LHName = "LightFront09", LHSort = "4", OffSet = "39" });
            lists2.Add(new LifePatternLightSort { LHName = "LightFront08", LHSort = "5", OffSet = "42" });
            lists2.Add(new LifePatternLightSort { LHName = "LightFront07", LHSort = "6", OffSet = "45" });
            lists2.Add(new LifePatternLightSort { LHName = "LightFront06", LHSort = "7", OffSet = "48" });
            lists2.Add(new LifePatternLightSort { LHName = "LightFront05", LHSort = "8", OffSet = "51" });
            lists2.Add(new LifePatternLightSort { LHName = "LightFront04", LHSort = "9", OffSet = "54" });
            lists2.Add(new LifePatternLightSort { LHName = "LightFront03", LHSort = "10", OffSet = "57" });
            lists2.Add(new LifePatternLightSort { LHName = "LightFront02", LHSort = "11", OffSet = "60" });
            // LightFront01 is 63 here but 0 in LSQR, because this table counts from the rear side.
            lists2.Add(new LifePatternLightSort { LHName = "LightFront01", LHSort = "12", OffSet = "63" });
            lists2.Add(new LifePatternLightSort { LHName = "LightCorner01", LHSort = "13", OffSet = "66" });
            // Repeats LightAlley02's value, 30, and is the one duplicate in this table. From here
            // the values fall by 3 per row down the rear run.
            lists2.Add(new LifePatternLightSort { LHName = "LightCorner04", LHSort = "14", OffSet = "30" });
            lists2.Add(new LifePatternLightSort { LHName = "LightRear10", LHSort = "15", OffSet = "27" });
            lists2.Add(new LifePatternLightSort { LHName = "LightRear09", LHSort = "16", OffSet = "24" });
            lists2.Add(new LifePatternLightSort { LHName = "LightRear08", LHSort = "17", OffSet = "21" });
            lists2.Add(new LifePatternLightSort { LHName = "LightRear07", LHSort = "18", OffSet = "18" });
            lists2.Add(new LifePatternLightSort { LHName = "LightRear06", LHSort = "19", OffSet = "15" });
            lists2.Add(new LifePatternLightSort { LHName = "LightRear05", LHSort = "20", OffSet = "12" });
            lists2.Add(new LifePatternLightSort { LHName = "LightRear04", LHSort = "21", OffSet = "9" });
            lists2.Add(new LifePatternLightSort { LHName = "LightRear03", LHSort = "22", OffSet = "6" });
            lists2.Add(new LifePatternLightSort { LHName = "LightRear02", LHSort = "23", OffSet = "3" });
            // The zero of this table.
            lists2.Add(new LifePatternLightSort { LHName = "LightRear01", LHSort = "24", OffSet = "0" });
            // Takes the largest value, 72, the place LightCorner01 holds in LSQR. LightAlley01
            // sits one step below it at 69.
            lists2.Add(new LifePatternLightSort { LHName = "LightCorner03", LHSort = "25", OffSet = "72" });
            lists2.Add(new LifePatternLightSort { LHName = "LightAlley01", LHSort = "26", OffSet = "69" });

            // Only the Anti-Clockwise Pulsing Chaser entry is given this table.
            _LifePatternData_LSQL = lists2;


            // Same shape as LSQR, in steps of 1. Every OffSet is LSQR's value divided by 3:
            // LightRear10 is 36 / 3 = 12, LightAlley01 is 69 / 3 = 23, and LightCorner01 is 72 / 3
            // = 24. The range is 0 to 24.
            ObservableCollection<LifePatternLightSort> list_LFS1 = new ObservableCollection<LifePatternLightSort>();
            list_LFS1.Add(new LifePatternLightSort { LHName = "LightAlley02", LHSort = "1", OffSet = "11" });
            list_LFS1.Add(new LifePatternLightSort { LHName = "LightCorner02", LHSort = "2", OffSet = "10" });
            list_LFS1.Add(new LifePatternLightSort { LHName = "LightFront10", LHSort = "3", OffSet = "9" });
            list_LFS1.Add(new LifePatternLightSort { LHName = "LightFront09", LHSort = "4", OffSet = "8" });
            list_LFS1.Add(new LifePatternLightSort { LHName = "LightFront08", LHSort = "5", OffSet = "7" });
            list_LFS1.Add(new LifePatternLightSort { LHName = "LightFront07", LHSort = "6", OffSet = "6" });
            list_LFS1.Add(new LifePatternLightSort { LHName = "LightFront06", LHSort = "7", OffSet = "5" });
            list_LFS1.Add(new LifePatternLightSort { LHName = "LightFront05", LHSort = "8", OffSet = "4" });
            list_LFS1.Add(new LifePatternLightSort { LHName = "LightFront04", LHSort = "9", OffSet = "3" });
            list_LFS1.Add(new LifePatternLightSort { LHName = "LightFront03", LHSort = "10", OffSet = "2" });
            list_LFS1.Add(new LifePatternLightSort { LHName = "LightFront02", LHSort = "11", OffSet = "1" });
            list_LFS1.Add(new LifePatternLightSort { LHName = "LightFront01", LHSort = "12", OffSet = "0" });
            // The top of the range, one above LightAlley01's 23, just as 72 sits one step of 3
            // above 69 in LSQR.
            list_LFS1.Add(new LifePatternLightSort { LHName = "LightCorner01", LHSort = "13", OffSet = "24" });
            // Repeats LightAlley02's 11, the only shared value, matching the repeated 33 in LSQR.
            list_LFS1.Add(new LifePatternLightSort { LHName = "LightCorner04", LHSort = "14", OffSet = "11" });
            list_LFS1.Add(new LifePatternLightSort { LHName = "LightRear10", LHSort = "15", OffSet = "12" });
            list_LFS1.Add(new LifePatternLightSort { LHName = "LightRear09", LHSort = "16", OffSet = "13" });
            list_LFS1.Add(new LifePatternLightSort { LHName = "LightRear08", LHSort = "17", OffSet = "14" });
            list_LFS1.Add(new LifePatternLightSort { LHName = "LightRear07", LHSort = "18", OffSet = "15" });
            list_LFS1.Add(new LifePatternLightSort { LHName = "LightRear06", LHSort = "19", OffSet = "16" });
            list_LFS1.Add(new LifePatternLightSort { LHName = "LightRear05", LHSort = "20", OffSet = "17" });
            list_LFS1.Add(new LifePatternLightSort { LHName = "LightRear04", LHSort = "21", OffSet = "18" });
            list_LFS1.Add(new LifePatternLightSort { LHName = "LightRear03", LHSort = "22", OffSet = "19" });
            list_LFS1.Add(new LifePatternLightSort { LHName = "LightRear02", LHSort = "23", OffSet = "20" });
            list_LFS1.Add(new LifePatternLightSort { LHName = "LightRear01", LHSort = "24", OffSet = "21" });
            list_LFS1.Add(new LifePatternLightSort { LHName = "LightCorner03", LHSort = "25", OffSet = "22" });
            list_LFS1.Add(new LifePatternLightSort { LHName = "LightAlley01", LHSort = "26", OffSet = "23" });
            // Only Clockwise Pulsing Chaser Fast is given this table.
            _LifePatternData_LFSR = list_LFS1;

            // Same shape as LSQL, divided by 3. LightAlley02 is 30 / 3 = 10, LightFront01 is 63 /
            // 3 = 21, LightCorner03 is 72 / 3 = 24, and LightRear01 stays at 0.
            ObservableCollection<LifePatternLightSort> list_LFS2 = new ObservableCollection<LifePatternLightSort>();
            list_LFS2.Add(new LifePatternLightSort { LHName = "LightAlley02", LHSort = "1", OffSet = "10" });
            list_LFS2.Add(new LifePatternLightSort { LHName = "LightCorner02", LHSort = "2", OffSet = "11" });
            list_LFS2.Add(new LifePatternLightSort { LHName = "LightFront10", LHSort = "3", OffSet = "12" });
            list_LFS2.Add(new LifePatternLightSort { LHName = "LightFront09", LHSort = "4", OffSet = "13" });
            list_LFS2.Add(new LifePatternLightSort { LHName = "LightFront08", LHSort = "5", OffSet = "14" });
            list_LFS2.Add(new LifePatternLightSort { LHName = "LightFront07", LHSort = "6", OffSet = "15" });
            list_LFS2.Add(new LifePatternLightSort { LHName = "LightFront06", LHSort = "7", OffSet = "16" });
            list_LFS2.Add(new LifePatternLightSort { LHName = "LightFront05", LHSort = "8", OffSet = "17" });
            list_LFS2.Add(new LifePatternLightSort { LHName = "LightFront04", LHSort = "9", OffSet = "18" });
            list_LFS2.Add(new LifePatternLightSort { LHName = "LightFront03", LHSort = "10", OffSet = "19" });
            list_LFS2.Add(new LifePatternLightSort { LHName = "LightFront02", LHSort = "11", OffSet = "20" });
            list_LFS2.Add(new LifePatternLightSort { LHName = "LightFront01", LHSort = "12", OffSet = "21" });
            list_LFS2.Add(new LifePatternLightSort { LHName = "LightCorner01", LHSort = "13", OffSet = "22" });
            // Shares 10 with LightAlley02, the one repeated value here.
            list_LFS2.Add(new LifePatternLightSort { LHName = "LightCorner04", LHSort = "14", OffSet = "10" });
            list_LFS2.Add(new LifePatternLightSort { LHName = "LightRear10", LHSort = "15", OffSet = "9" });
            list_LFS2.Add(new LifePatternLightSort { LHName = "LightRear09", LHSort = "16", OffSet = "8" });
            list_LFS2.Add(new LifePatternLightSort { LHName = "LightRear08", LHSort = "17", OffSet = "7" });
            list_LFS2.Add(new LifePatternLightSort { LHName = "LightRear07", LHSort = "18", OffSet = "6" });
            list_LFS2.Add(new LifePatternLightSort { LHName = "LightRear06", LHSort = "19", OffSet = "5" });
            list_LFS2.Add(new LifePatternLightSort { LHName = "LightRear05", LHSort = "20", OffSet = "4" });
            list_LFS2.Add(new LifePatternLightSort { LHName = "LightRear04", LHSort = "21", OffSet = "3" });
            list_LFS2.Add(new LifePatternLightSort { LHName = "LightRear03", LHSort = "22", OffSet = "2" });
            list_LFS2.Add(new LifePatternLightSort { LHName = "LightRear02", LHSort = "23", OffSet = "1" });
            list_LFS2.Add(new LifePatternLightSort { LHName = "LightRear01", LHSort = "24", OffSet = "0" });
            list_LFS2.Add(new LifePatternLightSort { LHName = "LightCorner03", LHSort = "25", OffSet = "24" });
            list_LFS2.Add(new LifePatternLightSort { LHName = "LightAlley01", LHSort = "26", OffSet = "23" });
            // Only Anti-Clockwise Pulsing Chaser Fast is given this table.
            _LifePatternData_LFSL = list_LFS2;


            // Matches list_LFS1 row for row, and list_LCF1 below. It is still built as its own
            // collection, so a change here reaches neither the Chaser Fast table nor the Scan Fast
            // table.
            ObservableCollection<LifePatternLightSort> list_LCS1 = new ObservableCollection<LifePatternLightSort>();
            list_LCS1.Add(new LifePatternLightSort { LHName = "LightAlley02", LHSort = "1", OffSet = "11" });
            list_LCS1.Add(new LifePatternLightSort { LHName = "LightCorner02", LHSort = "2", OffSet = "10" });
            list_LCS1.Add(new LifePatternLightSort { LHName = "LightFront10", LHSort = "3", OffSet = "9" });
            list_LCS1.Add(new LifePatternLightSort { LHName = "LightFront09", LHSort = "4", OffSet = "8" });
            list_LCS1.Add(new LifePatternLightSort { LHName = "LightFront08", LHSort = "5", OffSet = "7" });
            list_LCS1.Add(new LifePatternLightSort { LHName = "LightFront07", LHSort = "6", OffSet = "6" });
            list_LCS1.Add(new LifePatternLightSort { LHName = "LightFront06", LHSort = "7", OffSet = "5" });
            list_LCS1.Add(new LifePatternLightSort { LHName = "LightFront05", LHSort = "8", OffSet = "4" });
            list_LCS1.Add(new LifePatternLightSort { LHName = "LightFront04", LHSort = "9", OffSet = "3" });
            list_LCS1.Add(new LifePatternLightSort { LHName = "LightFront03", LHSort = "10", OffSet = "2" });
            list_LCS1.Add(new LifePatternLightSort { LHName = "LightFront02", LHSort = "11", OffSet = "1" });
            list_LCS1.Add(new LifePatternLightSort { LHName = "LightFront01", LHSort = "12", OffSet = "0" });
            list_LCS1.Add(new LifePatternLightSort { LHName = "LightCorner01", LHSort = "13", OffSet = "24" });
            list_LCS1.Add(new LifePatternLightSort { LHName = "LightCorner04", LHSort = "14", OffSet = "11" });
            list_LCS1.Add(new LifePatternLightSort { LHName = "LightRear10", LHSort = "15", OffSet = "12" });
            list_LCS1.Add(new LifePatternLightSort { LHName = "LightRear09", LHSort = "16", OffSet = "13" });
            list_LCS1.Add(new LifePatternLightSort { LHName = "LightRear08", LHSort = "17", OffSet = "14" });
            list_LCS1.Add(new LifePatternLightSort { LHName = "LightRear07", LHSort = "18", OffSet = "15" });
            list_LCS1.Add(new LifePatternLightSort { LHName = "LightRear06", LHSort = "19", OffSet = "16" });
            list_LCS1.Add(new LifePatternLightSort { LHName = "LightRear05", LHSort = "20", OffSet = "17" });
            list_LCS1.Add(new LifePatternLightSort { LHName = "LightRear04", LHSort = "21", OffSet = "18" });
            list_LCS1.Add(new LifePatternLightSort { LHName = "LightRear03", LHSort = "22", OffSet = "19" });
            list_LCS1.Add(new LifePatternLightSort { LHName = "LightRear02", LHSort = "23", OffSet = "20" });
            list_LCS1.Add(new LifePatternLightSort { LHName = "LightRear01", LHSort = "24", OffSet = "21" });
            list_LCS1.Add(new LifePatternLightSort { LHName = "LightCorner03", LHSort = "25", OffSet = "22" });
            list_LCS1.Add(new LifePatternLightSort { LHName = "LightAlley01", LHSort = "26", OffSet = "23" });
            // Only Clockwise Pulsing Scan is given this table.
            _LifePatternData_LCSR= list_LCS1;


            // Matches list_LFS2 and list_LCF2 row for row, with the zero on LightRear01 and the
            // top value, 24, on LightCorner03.
            ObservableCollection<LifePatternLightSort> list_LCS2 = new ObservableCollection<LifePatternLightSort>();
            list_LCS2.Add(new LifePatternLightSort { LHName = "LightAlley02", LHSort = "1", OffSet = "10" });
            list_LCS2.Add(new LifePatternLightSort { LHName = "LightCorner02", LHSort = "2", OffSet = "11" });
            list_LCS2.Add(new LifePatternLightSort { LHName = "LightFront10", LHSort = "3", OffSet = "12" });
            list_LCS2.Add(new LifePatternLightSort { LHName = "LightFront09", LHSort = "4", OffSet = "13" });
            list_LCS2.Add(new LifePatternLightSort { LHName = "LightFront08", LHSort = "5", OffSet = "14" });
            list_LCS2.Add(new LifePatternLightSort { LHName = "LightFront07", LHSort = "6", OffSet = "15" });
            list_LCS2.Add(new LifePatternLightSort { LHName = "LightFront06", LHSort = "7", OffSet = "16" });
            list_LCS2.Add(new LifePatternLightSort { LHName = "LightFront05", LHSort = "8", OffSet = "17" });
            list_LCS2.Add(new LifePatternLightSort { LHName = "LightFront04", LHSort = "9", OffSet = "18" });
            list_LCS2.Add(new LifePatternLightSort { LHName = "LightFront03", LHSort = "10", OffSet = "19" });
            list_LCS2.Add(new LifePatternLightSort { LHName = "LightFront02", LHSort = "11", OffSet = "20" });
            list_LCS2.Add(new LifePatternLightSort { LHName = "LightFront01", LHSort = "12", OffSet = "21" });
            list_LCS2.Add(new LifePatternLightSort { LHName = "LightCorner01", LHSort = "13", OffSet = "22" });
            list_LCS2.Add(new LifePatternLightSort { LHName = "LightCorner04", LHSort = "14", OffSet = "10" });
            list_LCS2.Add(new LifePatternLightSort { LHName = "LightRear10", LHSort = "15", OffSet = "9" });
            list_LCS2.Add(new LifePatternLightSort { LHName = "LightRear09", LHSort = "16", OffSet = "8" });
            list_LCS2.Add(new LifePatternLightSort { LHName = "LightRear08", LHSort = "17", OffSet = "7" });
            list_LCS2.Add(new LifePatternLightSort { LHName = "LightRear07", LHSort = "18", OffSet = "6" });
            list_LCS2.Add(new LifePatternLightSort { LHName = "LightRear06", LHSort = "19", OffSet = "5" });
            list_LCS2.Add(new LifePatternLightSort { LHName = "LightRear05", LHSort = "20", OffSet = "4" });
            list_LCS2.Add(new LifePatternLightSort { LHName = "LightRear04", LHSort = "21", OffSet = "3" });
            list_LCS2.Add(new LifePatternLightSort { LHName = "LightRear03", LHSort = "22", OffSet = "2" });
            list_LCS2.Add(new LifePatternLightSort { LHName = "LightRear02", LHSort = "23", OffSet = "1" });
            list_LCS2.Add(new LifePatternLightSort { LHName = "LightRear01", LHSort = "24", OffSet = "0" });
            list_LCS2.Add(new LifePatternLightSort { LHName = "LightCorner03", LHSort = "25", OffSet = "24" });
            list_LCS2.Add(new LifePatternLightSort { LHName = "LightAlley01", LHSort = "26", OffSet = "23" });
            // Only Anti-Clockwise Pulsing Scan is given this table.
            _LifePatternData_LCSL = list_LCS2;

            // The third identical copy of the clockwise step-1 table. LightFront01 is 0,
            // LightAlley02 is 11, LightCorner04 is 11 and LightCorner01 is 24.
            ObservableCollection<LifePatternLightSort> list_LCF1 = new ObservableCollection<LifePatternLightSort>();
            list_LCF1.Add(new LifePatternLightSort { LHName = "LightAlley02", LHSort = "1", OffSet = "11" });
            list_LCF1.Add(new LifePatternLightSort { LHName = "LightCorner02", LHSort = "2", OffSet = "10" });
            list_LCF1.Add(new LifePatternLightSort { LHName = "LightFront10", LHSort = "3", OffSet = "9" });
            list_LCF1.Add(new LifePatternLightSort { LHName = "LightFront09", LHSort = "4", OffSet = "8" });
            list_LCF1.Add(new LifePatternLightSort { LHName = "LightFront08", LHSort = "5", OffSet = "7" });
            list_LCF1.Add(new LifePatternLightSort { LHName = "LightFront07", LHSort = "6", OffSet = "6" });
            list_LCF1.Add(new LifePatternLightSort { LHName = "LightFront06", LHSort = "7", OffSet = "5" });
            list_LCF1.Add(new LifePatternLightSort { LHName = "LightFront05", LHSort = "8", OffSet = "4" });
            list_LCF1.Add(new LifePatternLightSort { LHName = "LightFront04", LHSort = "9", OffSet = "3" });
            list_LCF1.Add(new LifePatternLightSort { LHName = "LightFront03", LHSort = "10", OffSet = "2" });
            list_LCF1.Add(new LifePatternLightSort { LHName = "LightFront02", LHSort = "11", OffSet = "1" });
            list_LCF1.Add(new LifePatternLightSort { LHName = "LightFront01", LHSort = "12", OffSet = "0" });
            list_LCF1.Add(new LifePatternLightSort { LHName = "LightCorner01", LHSort = "13", OffSet = "24" });
            list_LCF1.Add(new LifePatternLightSort { LHName = "LightCorner04", LHSort = "14", OffSet = "11" });
            list_LCF1.Add(new LifePatternLightSort { LHName = "LightRear10", LHSort = "15", OffSet = "12" });
            list_LCF1.Add(new LifePatternLightSort { LHName = "LightRear09", LHSort = "16", OffSet = "13" });
            list_LCF1.Add(new LifePatternLightSort { LHName = "LightRear08", LHSort = "17", OffSet = "14" });
            list_LCF1.Add(new LifePatternLightSort { LHName = "LightRear07", LHSort = "18", OffSet = "15" });
            list_LCF1.Add(new LifePatternLightSort { LHName = "LightRear06", LHSort = "19", OffSet = "16" });
            list_LCF1.Add(new LifePatternLightSort { LHName = "LightRear05", LHSort = "20", OffSet = "17" });
            list_LCF1.Add(new LifePatternLightSort { LHName = "LightRear04", LHSort = "21", OffSet = "18" });
            list_LCF1.Add(new LifePatternLightSort { LHName = "LightRear03", LHSort = "22", OffSet = "19" });
            list_LCF1.Add(new LifePatternLightSort { LHName = "LightRear02", LHSort = "23", OffSet = "20" });
            list_LCF1.Add(new LifePatternLightSort { LHName = "LightRear01", LHSort = "24", OffSet = "21" });
            list_LCF1.Add(new LifePatternLightSort { LHName = "LightCorner03", LHSort = "25", OffSet = "22" });
            list_LCF1.Add(new LifePatternLightSort { LHName = "LightAlley01", LHSort = "26", OffSet = "23" });
            // Only Clockwise Pulsing Scan Fast is given this table.
            _LifePatternData_LCFR= list_LCF1;

            // The third identical copy of the anti-clockwise step-1 table. LightRear01 is 0,
            // LightCorner04 is 10 and LightCorner03 is 24.
            ObservableCollection<LifePatternLightSort> list_LCF2 = new ObservableCollection<LifePatternLightSort>();
            list_LCF2.Add(new LifePatternLightSort { LHName = "LightAlley02", LHSort = "1", OffSet = "10" });
            list_LCF2.Add(new LifePatternLightSort { LHName = "LightCorner02", LHSort = "2", OffSet = "11" });
            list_LCF2.Add(new LifePatternLightSort { LHName = "LightFront10", LHSort = "3", OffSet = "12" });
            list_LCF2.Add(new LifePatternLightSort { LHName = "LightFront09", LHSort = "4", OffSet = "13" });
            list_LCF2.Add(new LifePatternLightSort { LHName = "LightFront08", LHSort = "5", OffSet = "14" });
            list_LCF2.Add(new LifePatternLightSort { LHName = "LightFront07", LHSort = "6", OffSet = "15" });
            list_LCF2.Add(new LifePatternLightSort { LHName = "LightFront06", LHSort = "7", OffSet = "16" });
            list_LCF2.Add(new LifePatternLightSort { LHName = "LightFront05", LHSort = "8", OffSet = "17" });
            list_LCF2.Add(new LifePatternLightSort { LHName = "LightFront04", LHSort = "9", OffSet = "18" });
            list_LCF2.Add(new LifePatternLightSort { LHName = "LightFront03", LHSort = "10", OffSet = "19" });
            list_LCF2.Add(new LifePatternLightSort { LHName = "LightFront02", LHSort = "11", OffSet = "20" });
            list_LCF2.Add(new LifePatternLightSort { LHName = "LightFront01", LHSort = "12", OffSet = "21" });
            list_LCF2.Add(new LifePatternLightSort { LHName = "LightCorner01", LHSort = "13", OffSet = "22" });
            list_LCF2.Add(new LifePatternLightSort { LHName = "LightCorner04", LHSort = "14", OffSet = "10" });
            list_LCF2.Add(new LifePatternLightSort { LHName = "LightRear10", LHSort = "15", OffSet = "9" });
            list_LCF2.Add(new LifePatternLightSort { LHName = "LightRear09", LHSort = "16", OffSet = "8" });
            list_LCF2.Add(new LifePatternLightSort { LHName = "LightRear08", LHSort = "17", OffSet = "7" });
            list_LCF2.Add(new LifePatternLightSort { LHName = "LightRear07", LHSort = "18", OffSet = "6" });
            list_LCF2.Add(new LifePatternLightSort { LHName = "LightRear06", LHSort = "19", OffSet = "5" });
            list_LCF2.Add(new LifePatternLightSort { LHName = "LightRear05", LHSort = "20", OffSet = "4" });
            list_LCF2.Add(new LifePatternLightSort { LHName = "LightRear04", LHSort = "21", OffSet = "3" });
            list_LCF2.Add(new LifePatternLightSort { LHName = "LightRear03", LHSort = "22", OffSet = "2" });
            list_LCF2.Add(new LifePatternLightSort { LHName = "LightRear02", LHSort = "23", OffSet = "1" });
            list_LCF2.Add(new LifePatternLightSort { LHName = "LightRear01", LHSort = "24", OffSet = "0" });
            list_LCF2.Add(new LifePatternLightSort { LHName = "LightCorner03", LHSort = "25", OffSet = "24" });
            list_LCF2.Add(new LifePatternLightSort { LHName = "LightAlley01", LHSort = "26", OffSet = "23" });
            // Only Anti-Clockwise Pulsing Scan Fast is given this table.
            _LifePatternData_LCFL = list_LCF2;


            // Symmetric about the middle of each run. LightFront06 and LightFront05 are both 0,
            // and values rise by 3 toward each end, reaching 18 on LightAlley02 and 15 on
            // LightCorner01. The rear run repeats this with LightRear06 and LightRear05 at 0.
            // Counted over all 26 rows, each value 0, 3, 6, 9, 12 and 15 appears four times and 18
            // appears twice.
            ObservableCollection<LifePatternLightSort> list_LSIO1 = new ObservableCollection<LifePatternLightSort>();
            list_LSIO1.Add(new LifePatternLightSort { LHName = "LightAlley02", LHSort = "1", OffSet = "18" });
            list_LSIO1.Add(new LifePatternLightSort { LHName = "LightCorner02", LHSort = "2", OffSet = "15" });
            list_LSIO1.Add(new LifePatternLightSort { LHName = "LightFront10", LHSort = "3", OffSet = "12" });
            list_LSIO1.Add(new LifePatternLightSort { LHName = "LightFront09", LHSort = "4", OffSet = "9" });
            list_LSIO1.Add(new LifePatternLightSort { LHName = "LightFront08", LHSort = "5", OffSet = "6" });
            list_LSIO1.Add(new LifePatternLightSort { LHName = "LightFront07", LHSort = "6", OffSet = "3" });
            // These two zero rows are the middle pair of the ten front rows, LightFront10 to
            // LightFront01.
            list_LSIO1.Add(new LifePatternLightSort { LHName = "LightFront06", LHSort = "7", OffSet = "0" });
            list_LSIO1.Add(new LifePatternLightSort { LHName = "LightFront05", LHSort = "8", OffSet = "0" });
            list_LSIO1.Add(new LifePatternLightSort { LHName = "LightFront04", LHSort = "9", OffSet = "3" });
            list_LSIO1.Add(new LifePatternLightSort { LHName = "LightFront03", LHSort = "10", OffSet = "6" });
            list_LSIO1.Add(new LifePatternLightSort { LHName = "LightFront02", LHSort = "11", OffSet = "9" });
            list_LSIO1.Add(new LifePatternLightSort { LHName = "LightFront01", LHSort = "12", OffSet = "12" });
            // LightCorner01 ends the front run at 15, and LightCorner04 starts the rear run at the
            // same 15, so values fall again here instead of continuing upward.
            list_LSIO1.Add(new LifePatternLightSort { LHName = "LightCorner01", LHSort = "13", OffSet = "15" });
            list_LSIO1.Add(new LifePatternLightSort { LHName = "LightCorner04", LHSort = "14", OffSet = "15" });
            list_LSIO1.Add(new LifePatternLightSort { LHName = "LightRear10", LHSort = "15", OffSet = "12" });
            list_LSIO1.Add(new LifePatternLightSort { LHName = "LightRear09", LHSort = "16", OffSet = "9" });
            list_LSIO1.Add(new LifePatternLightSort { LHName = "LightRear08", LHSort = "17", OffSet = "6" });
            list_LSIO1.Add(new LifePatternLightSort { LHName = "LightRear07", LHSort = "18", OffSet = "3" });
            list_LSIO1.Add(new LifePatternLightSort { LHName = "LightRear06", LHSort = "19", OffSet = "0" });
            list_LSIO1.Add(new LifePatternLightSort { LHName = "LightRear05", LHSort = "20", OffSet = "0" });
            list_LSIO1.Add(new LifePatternLightSort { LHName = "LightRear04", LHSort = "21", OffSet = "3" });
            list_LSIO1.Add(new LifePatternLightSort { LHName = "LightRear03", LHSort = "22", OffSet = "6" });
            list_LSIO1.Add(new LifePatternLightSort { LHName = "LightRear02", LHSort = "23", OffSet = "9" });
            list_LSIO1.Add(new LifePatternLightSort { LHName = "LightRear01", LHSort = "24", OffSet = "12" });
            list_LSIO1.Add(new LifePatternLightSort { LHName = "LightCorner03", LHSort = "25", OffSet = "15" });
            // Matches LightAlley02's 18, so both ends of the list carry the largest value.
            list_LSIO1.Add(new LifePatternLightSort { LHName = "LightAlley01", LHSort = "26", OffSet = "18" });
            // Only Split Pulsing Chaser is given this table.
            _LifePatternData_LSIO = list_LSIO1;

            // LSIO divided by 3, giving the same symmetric shape over 0 to 6. For example,
            // LightCorner01 is 15 / 3 = 5 and each alley light is 18 / 3 = 6, with the same two
            // middle pairs at 0.
            ObservableCollection<LifePatternLightSort> list_INOUT = new ObservableCollection<LifePatternLightSort>();
            list_INOUT.Add(new LifePatternLightSort { LHName = "LightAlley02", LHSort = "1", OffSet = "6" });
            list_INOUT.Add(new LifePatternLightSort { LHName = "LightCorner02", LHSort = "2", OffSet = "5" });
            list_INOUT.Add(new LifePatternLightSort { LHName = "LightFront10", LHSort = "3", OffSet = "4" });
            list_INOUT.Add(new LifePatternLightSort { LHName = "LightFront09", LHSort = "4", OffSet = "3" });
            list_INOUT.Add(new LifePatternLightSort { LHName = "LightFront08", LHSort = "5", OffSet = "2" });
            list_INOUT.Add(new LifePatternLightSort { LHName = "LightFront07", LHSort = "6", OffSet = "1" });
            list_INOUT.Add(new LifePatternLightSort { LHName = "LightFront06", LHSort = "7", OffSet = "0" });
            list_INOUT.Add(new LifePatternLightSort { LHName = "LightFront05", LHSort = "8", OffSet = "0" });
            list_INOUT.Add(new LifePatternLightSort { LHName = "LightFront04", LHSort = "9", OffSet = "1" });
            list_INOUT.Add(new LifePatternLightSort { LHName = "LightFront03", LHSort = "10", OffSet = "2" });
            list_INOUT.Add(new LifePatternLightSort { LHName = "LightFront02", LHSort = "11", OffSet = "3" });
            list_INOUT.Add(new LifePatternLightSort { LHName = "LightFront01", LHSort = "12", OffSet = "4" });
            list_INOUT.Add(new LifePatternLightSort { LHName = "LightCorner01", LHSort = "13", OffSet = "5" });
            list_INOUT.Add(new LifePatternLightSort { LHName = "LightCorner04", LHSort = "14", OffSet = "5" });
            list_INOUT.Add(new LifePatternLightSort { LHName = "LightRear10", LHSort = "15", OffSet = "4" });
            list_INOUT.Add(new LifePatternLightSort { LHName = "LightRear09", LHSort = "16", OffSet = "3" });
            list_INOUT.Add(new LifePatternLightSort { LHName = "LightRear08", LHSort = "17", OffSet = "2" });
            list_INOUT.Add(new LifePatternLightSort { LHName = "LightRear07", LHSort = "18", OffSet = "1" });
            list_INOUT.Add(new LifePatternLightSort { LHName = "LightRear06", LHSort = "19", OffSet = "0" });
            list_INOUT.Add(new LifePatternLightSort { LHName = "LightRear05", LHSort = "20", OffSet = "0" });
            list_INOUT.Add(new LifePatternLightSort { LHName = "LightRear04", LHSort = "21", OffSet = "1" });
            list_INOUT.Add(new LifePatternLightSort { LHName = "LightRear03", LHSort = "22", OffSet = "2" });
            list_INOUT.Add(new LifePatternLightSort { LHName = "LightRear02", LHSort = "23", OffSet = "3" });
            list_INOUT.Add(new LifePatternLightSort { LHName = "LightRear01", LHSort = "24", OffSet = "4" });
            list_INOUT.Add(new LifePatternLightSort { LHName = "LightCorner03", LHSort = "25", OffSet = "5" });
            list_INOUT.Add(new LifePatternLightSort { LHName = "LightAlley01", LHSort = "26", OffSet = "6" });
            // This single collection is passed to three entries: Split Pulsing Chaser Fast, Split
            // Pulsing Scan and Split Pulsing Scan Fast.
            _LifePatternData_INOUT = list_INOUT;

            // INOUT multiplied by 20. LightAlley02 is 6 × 20 = 120, LightFront10 is 4 × 20 = 80
            // and LightCorner01 is 5 × 20 = 100. The middle front and rear pairs stay at 0.
            ObservableCollection<LifePatternLightSort> list_LCSIOI = new ObservableCollection<LifePatternLightSort>();
            list_LCSIOI.Add(new LifePatternLightSort { LHName = "LightAlley02", LHSort = "1", OffSet = "120" });
            list_LCSIOI.Add(new LifePatternLightSort { LHName = "LightCorner02", LHSort = "2", OffSet = "100" });
            list_LCSIOI.Add(new LifePatternLightSort { LHName = "LightFront10", LHSort = "3", OffSet = "80" });
            list_LCSIOI.Add(new LifePatternLightSort { LHName = "LightFront09", LHSort = "4", OffSet = "60" });
            list_LCSIOI.Add(new LifePatternLightSort { LHName = "LightFront08", LHSort = "5", OffSet = "40" });
            list_LCSIOI.Add(new LifePatternLightSort { LHName = "LightFront07", LHSort = "6", OffSet = "20" });
            list_LCSIOI.Add(new LifePatternLightSort { LHName = "LightFront06", LHSort = "7", OffSet = "0" });
            list_LCSIOI.Add(new LifePatternLightSort { LHName = "LightFront05", LHSort = "8", OffSet = "0" });
            list_LCSIOI.Add(new LifePatternLightSort { LHName = "LightFront04", LHSort = "9", OffSet = "20" });
            list_LCSIOI.Add(new LifePatternLightSort { LHName = "LightFront03", LHSort = "10", OffSet = "40" });
            list_LCSIOI.Add(new LifePatternLightSort { LHName = "LightFront02", LHSort = "11", OffSet = "60" });
            list_LCSIOI.Add(new LifePatternLightSort { LHName = "LightFront01", LHSort = "12", OffSet = "80" });
            list_LCSIOI.Add(new LifePatternLightSort { LHName = "LightCorner01", LHSort = "13", OffSet = "100" });
            list_LCSIOI.Add(new LifePatternLightSort { LHName = "LightCorner04", LHSort = "14", OffSet = "100" });
            list_LCSIOI.Add(new LifePatternLightSort { LHName = "LightRear10", LHSort = "15", OffSet = "80" });
            list_LCSIOI.Add(new LifePatternLightSort { LHName = "LightRear09", LHSort = "16", OffSet = "60" });
            list_LCSIOI.Add(new LifePatternLightSort { LHName = "LightRear08", LHSort = "17", OffSet = "40" });
            list_LCSIOI.Add(new LifePatternLightSort { LHName = "LightRear07", LHSort = "18", OffSet = "20" });
            list_LCSIOI.Add(new LifePatternLightSort { LHName = "LightRear06", LHSort = "19", OffSet = "0" });
            list_LCSIOI.Add(new LifePatternLightSort { LHName = "LightRear05", LHSort = "20", OffSet = "0" });
            list_LCSIOI.Add(new LifePatternLightSort { LHName = "LightRear04", LHSort = "21", OffSet = "20" });
            list_LCSIOI.Add(new LifePatternLightSort { LHName = "LightRear03", LHSort = "22", OffSet = "40" });
            list_LCSIOI.Add(new LifePatternLightSort { LHName = "LightRear02", LHSort = "23", OffSet = "60" });
            list_LCSIOI.Add(new LifePatternLightSort { LHName = "LightRear01", LHSort = "24", OffSet = "80" });
            list_LCSIOI.Add(new LifePatternLightSort { LHName = "LightCorner03", LHSort = "25", OffSet = "100" });
            list_LCSIOI.Add(new LifePatternLightSort { LHName = "LightAlley01", LHSort = "26", OffSet = "120" });
            // Only the base In-Out Pulsing Scan Wig-Wag entry is given this 26-row table.
            _LifePatternData_LCSIOI = list_LCSIOI;


            // Has 30 rows: LightFront12, LightFront11, LightRear12 and LightRear11 are added to
            // the base 26. The zero pair moves to LightFront07/LightFront06 and
            // LightRear07/LightRear06, the middle of twelve. Values still step by 20, so the two
            // extra lights per side push both alley lights up to 140.
            ObservableCollection<LifePatternLightSort> list_LCSIOI_L12 = new ObservableCollection<LifePatternLightSort>();
            list_LCSIOI_L12.Add(new LifePatternLightSort { LHName = "LightAlley02", LHSort = "1", OffSet = "140" });
            list_LCSIOI_L12.Add(new LifePatternLightSort { LHName = "LightCorner02", LHSort = "2", OffSet = "120" });
            // LHSort does not number rows uniquely in this table. LightFront12, LightFront11 and
            // LightFront10 all carry "3", so LHSort cannot serve as a one-to-one key for these
            // rows.
            list_LCSIOI_L12.Add(new LifePatternLightSort { LHName = "LightFront12", LHSort = "3", OffSet = "100" });
            list_LCSIOI_L12.Add(new LifePatternLightSort { LHName = "LightFront11", LHSort = "3", OffSet = "80" });
            list_LCSIOI_L12.Add(new LifePatternLightSort { LHName = "LightFront10", LHSort = "3", OffSet = "60" });
            list_LCSIOI_L12.Add(new LifePatternLightSort { LHName = "LightFront09", LHSort = "4", OffSet = "40" });
            list_LCSIOI_L12.Add(new LifePatternLightSort { LHName = "LightFront08", LHSort = "5", OffSet = "20" });
            // The zero pair is shifted one light along compared with the 26-row table, where
            // LightFront06/LightFront05 held 0.
            list_LCSIOI_L12.Add(new LifePatternLightSort { LHName = "LightFront07", LHSort = "6", OffSet = "0" });
            list_LCSIOI_L12.Add(new LifePatternLightSort { LHName = "LightFront06", LHSort = "7", OffSet = "0" });
            list_LCSIOI_L12.Add(new LifePatternLightSort { LHName = "LightFront05", LHSort = "8", OffSet = "20" });
            list_LCSIOI_L12.Add(new LifePatternLightSort { LHName = "LightFront04", LHSort = "9", OffSet = "40" });
            list_LCSIOI_L12.Add(new LifePatternLightSort { LHName = "LightFront03", LHSort = "10", OffSet = "60" });
            list_LCSIOI_L12.Add(new LifePatternLightSort { LHName = "LightFront02", LHSort = "11", OffSet = "80" });
            list_LCSIOI_L12.Add(new LifePatternLightSort { LHName = "LightFront01", LHSort = "12", OffSet = "100" });
            list_LCSIOI_L12.Add(new LifePatternLightSort { LHName = "LightCorner01", LHSort = "13", OffSet = "120" });
            list_LCSIOI_L12.Add(new LifePatternLightSort { LHName = "LightCorner04", LHSort = "14", OffSet = "120" });
            list_LCSIOI_L12.Add(new LifePatternLightSort { LHName = "LightRear12", LHSort = "15", OffSet = "100" });
            // The rear side repeats the front's numbering: LightRear12, LightRear11 and
            // LightRear10 all carry LHSort "15".
            list_LCSIOI_L12.Add(new LifePatternLightSort { LHName = "LightRear11", LHSort = "15", OffSet = "80" });
            list_LCSIOI_L12.Add(new LifePatternLightSort { LHName = "LightRear10", LHSort = "15", OffSet = "60" });
            list_LCSIOI_L12.Add(new LifePatternLightSort { LHName = "LightRear09", LHSort = "16", OffSet = "40" });
            list_LCSIOI_L12.Add(new LifePatternLightSort { LHName = "LightRear08", LHSort = "17", OffSet = "20" });
            list_LCSIOI_L12.Add(new LifePatternLightSort { LHName = "LightRear07", LHSort = "18", OffSet = "0" });
            list_LCSIOI_L12.Add(new LifePatternLightSort { LHName = "LightRear06", LHSort = "19", OffSet = "0" });
            list_LCSIOI_L12.Add(new LifePatternLightSort { LHName = "LightRear05", LHSort = "20", OffSet = "20" });
            list_LCSIOI_L12.Add(new LifePatternLightSort { LHName = "LightRear04", LHSort = "21", OffSet = "40" });
            list_LCSIOI_L12.Add(new LifePatternLightSort { LHName = "LightRear03", LHSort = "22", OffSet = "60" });
            list_LCSIOI_L12.Add(new LifePatternLightSort { LHName = "LightRear02", LHSort = "23", OffSet = "80" });
            list_LCSIOI_L12.Add(new LifePatternLightSort { LHName = "LightRear01", LHSort = "24", OffSet = "100" });
            list_LCSIOI_L12.Add(new LifePatternLightSort { LHName = "LightCorner03", LHSort = "25", OffSet = "120" });
            list_LCSIOI_L12.Add(new LifePatternLightSort { LHName = "LightAlley01", LHSort = "26", OffSet = "140" });
            // Only the _L12 wig-wag entry is given this table.
            _LifePatternData_LCSIOI_L12 = list_LCSIOI_L12;
            
            // Has 22 rows: LightFront10, LightFront09, LightRear10 and LightRear09 are left out.
            // LHSort keeps the base 26-light numbers, so it jumps from 2 to 5 and from 14 to 17.
            // The zero pair is LightFront05/LightFront04 and LightRear05/LightRear04.
            ObservableCollection<LifePatternLightSort> list_LCSIOI_L8 = new ObservableCollection<LifePatternLightSort>();
            list_LCSIOI_L8.Add(new LifePatternLightSort { LHName = "LightAlley02", LHSort = "1", OffSet = "100" });
            list_LCSIOI_L8.Add(new LifePatternLightSort { LHName = "LightCorner02", LHSort = "2", OffSet = "80" });
            // The first front row here is LHSort 5, so LHSort values are not consecutive and do
            // not match positions in this list.
            list_LCSIOI_L8.Add(new LifePatternLightSort { LHName = "LightFront08", LHSort = "5", OffSet = "60" });
            list_LCSIOI_L8.Add(new LifePatternLightSort { LHName = "LightFront07", LHSort = "6", OffSet = "40" });
            list_LCSIOI_L8.Add(new LifePatternLightSort { LHName = "LightFront06", LHSort = "7", OffSet = "20" });
            list_LCSIOI_L8.Add(new LifePatternLightSort { LHName = "LightFront05", LHSort = "8", OffSet = "0" });
            list_LCSIOI_L8.Add(new LifePatternLightSort { LHName = "LightFront04", LHSort = "9", OffSet = "0" });
            list_LCSIOI_L8.Add(new LifePatternLightSort { LHName = "LightFront03", LHSort = "10", OffSet = "20" });
            list_LCSIOI_L8.Add(new LifePatternLightSort { LHName = "LightFront02", LHSort = "11", OffSet = "40" });
            list_LCSIOI_L8.Add(new LifePatternLightSort { LHName = "LightFront01", LHSort = "12", OffSet = "60" });
            // With four front lights on each side of the zero pair, values step 0, 20, 40, 60 and
            // reach 80 at the corners and 100 at the alley lights.
            list_LCSIOI_L8.Add(new LifePatternLightSort { LHName = "LightCorner01", LHSort = "13", OffSet = "80" });
            list_LCSIOI_L8.Add(new LifePatternLightSort { LHName = "LightCorner04", LHSort = "14", OffSet = "80" });
            list_LCSIOI_L8.Add(new LifePatternLightSort { LHName = "LightRear08", LHSort = "17", OffSet = "60" });
            list_LCSIOI_L8.Add(new LifePatternLightSort { LHName = "LightRear07", LHSort = "18", OffSet = "40" });
            list_LCSIOI_L8.Add(new LifePatternLightSort { LHName = "LightRear06", LHSort = "19", OffSet = "20" });
            list_LCSIOI_L8.Add(new LifePatternLightSort { LHName = "LightRear05", LHSort = "20", OffSet = "0" });
            list_LCSIOI_L8.Add(new LifePatternLightSort { LHName = "LightRear04", LHSort = "21", OffSet = "0" });
            list_LCSIOI_L8.Add(new LifePatternLightSort { LHName = "LightRear03", LHSort = "22", OffSet = "20" });
            list_LCSIOI_L8.Add(new LifePatternLightSort { LHName = "LightRear02", LHSort = "23", OffSet = "40" });
            list_LCSIOI_L8.Add(new LifePatternLightSort { LHName = "LightRear01", LHSort = "24", OffSet = "60" });
            list_LCSIOI_L8.Add(new LifePatternLightSort { LHName = "LightCorner03", LHSort = "25", OffSet = "80" });
            list_LCSIOI_L8.Add(new LifePatternLightSort { LHName = "LightAlley01", LHSort = "26", OffSet = "100" });
            // Only the _L8 wig-wag entry is given this table.
            _LifePatternData_LCSIOI_L8 = list_LCSIOI_L8;


            // Has 18 rows: only LightFront06 to LightFront01 and LightRear06 to LightRear01 remain
            // of the front and rear runs. LHSort jumps from 2 to 7 and from 14 to 19. The zero
            // pair is LightFront04/LightFront03 and LightRear04/LightRear03, and values reach 60
            // at the corners and 80 at the alley lights.
            ObservableCollection<LifePatternLightSort> list_LCSIOI_L6 = new ObservableCollection<LifePatternLightSort>();
            list_LCSIOI_L6.Add(new LifePatternLightSort { LHName = "LightAlley02", LHSort = "1", OffSet = "80" });
            list_LCSIOI_L6.Add(new LifePatternLightSort { LHName = "LightCorner02", LHSort = "2", OffSet = "60" });
            // The first front row here is LHSort 7, which leaves out the four base positions 3 to
            // 6.
            list_LCSIOI_L6.Add(new LifePatternLightSort { LHName = "LightFront06", LHSort = "7", OffSet = "40" });
            list_LCSIOI_L6.Add(new LifePatternLightSort { LHName = "LightFront05", LHSort = "8", OffSet = "20" });
            list_LCSIOI_L6.Add(new LifePatternLightSort { LHName = "LightFront04", LHSort = "9", OffSet = "0" });
            list_LCSIOI_L6.Add(new LifePatternLightSort { LHName = "LightFront03", LHSort = "10", OffSet = "0" });
            list_LCSIOI_L6.Add(new LifePatternLightSort { LHName = "LightFront02", LHSort = "11", OffSet = "20" });
            list_LCSIOI_L6.Add(new LifePatternLightSort { LHName = "LightFront01", LHSort = "12", OffSet = "40" });
            list_LCSIOI_L6.Add(new LifePatternLightSort { LHName = "LightCorner01", LHSort = "13", OffSet = "60" });
            list_LCSIOI_L6.Add(new LifePatternLightSort { LHName = "LightCorner04", LHSort = "14", OffSet = "60" });
            list_LCSIOI_L6.Add(new LifePatternLightSort { LHName = "LightRear06", LHSort = "19", OffSet = "40" });
            list_LCSIOI_L6.Add(new LifePatternLightSort { LHName = "LightRear05", LHSort = "20", OffSet = "20" });
            list_LCSIOI_L6.Add(new LifePatternLightSort { LHName = "LightRear04", LHSort = "21", OffSet = "0" });
            list_LCSIOI_L6.Add(new LifePatternLightSort { LHName = "LightRear03", LHSort = "22", OffSet = "0" });
            list_LCSIOI_L6.Add(new LifePatternLightSort { LHName = "LightRear02", LHSort = "23", OffSet = "20" });
            list_LCSIOI_L6.Add(new LifePatternLightSort { LHName = "LightRear01", LHSort = "24", OffSet = "40" });
            list_LCSIOI_L6.Add(new LifePatternLightSort { LHName = "LightCorner03", LHSort = "25", OffSet = "60" });
            list_LCSIOI_L6.Add(new LifePatternLightSort { LHName = "LightAlley01", LHSort = "26", OffSet = "80" });
            // The last assignment. When this body returns, all fifteen static table fields are
            // non-null, which the _LifePattern initializer relies on.
            _LifePatternData_LCSIOI_L6 = list_LCSIOI_L6;

        }
        /// <summary>
        /// Declared after the static constructor, but that does not matter here. Static fields
        /// without initializers are written only by the constructor body, so their place in the
        /// class has no effect on order.
        /// </summary>
        private static ObservableCollection<LifePatternLightSort> _LifePatternData_LCSL;
        private static ObservableCollection<LifePatternLightSort> _LifePatternData_LCSR;

        /// <summary>
        /// Both are step-1 tables over 0 to 24, and they hold the same rows as the LCS and LCF
        /// pairs for the same direction.
        /// </summary>
        private static ObservableCollection<LifePatternLightSort> _LifePatternData_LFSL;
        private static ObservableCollection<LifePatternLightSort> _LifePatternData_LFSR;

        /// <summary>
        /// Separate collections with the same rows as the LCS and LFS tables for each direction.
        /// </summary>
        private static ObservableCollection<LifePatternLightSort> _LifePatternData_LCFL;
        private static ObservableCollection<LifePatternLightSort> _LifePatternData_LCFR;

        /// <summary>
        /// LSIO is the step-3 symmetric table, and INOUT is the same table at step 1.
        /// </summary>
        private static ObservableCollection<LifePatternLightSort> _LifePatternData_LSIO;
        private static ObservableCollection<LifePatternLightSort> _LifePatternData_INOUT;

        /// <summary>
        /// Step-20 symmetric tables; the suffixes here match the _L12, _L8 and _L6 pattern names.
        /// </summary>
        private static ObservableCollection<LifePatternLightSort> _LifePatternData_LCSIOI;
        private static ObservableCollection<LifePatternLightSort> _LifePatternData_LCSIOI_L12;
        private static ObservableCollection<LifePatternLightSort> _LifePatternData_LCSIOI_L8;
        private static ObservableCollection<LifePatternLightSort> _LifePatternData_LCSIOI_L6;


        /// <summary>
        /// Returns this instance's own list object, not a copy. Adding, removing or replacing
        /// entries through the result changes what later calls return for this instance, and any
        /// change notifications come from that same collection. The result is never null, because
        /// the field is set by its initializer and this class never reassigns it.
        /// </summary>
        public ObservableCollection<LifePattern> Get_LifePattern()
        {
            return _LifePattern;
        }
    }
}
