/*
 * Builds four fixed catalogs of lightbar flash patterns in memory and returns them through four
 * getters. The constructor fills one ObservableCollection<Flash> per group (LH, TA, Bar and Pulse)
 * from literal object initializers, then stores each list in a private field. Nothing is read from
 * disk or from a device. Each getter returns the stored collection itself, so every caller of one
 * FlashModel shares the same lists and receives ObservableCollection's change notifications when
 * one of them is edited. In every entry, Hex is the uppercase two-digit hexadecimal form of
 * FlashID read as a decimal number; for example, "10" becomes "0A".
 */
using System.Collections.ObjectModel;

namespace LightbarSetting.Models
{
    /// <summary>
    /// The only state is the four collection fields. Within this class they are set only by the
    /// constructor, so they are non-null for the whole life of any constructed instance. Each new
    /// FlashModel builds its own collections and Flash objects, so two instances never share
    /// entries or change notifications.
    /// </summary>
    public class FlashModel
    {
        /// <summary>
        /// Returns the same LH collection instance on every call, not a copy. A caller that adds,
        /// removes or edits an entry changes the list that every other holder of this model sees.
        /// The list has 38 entries, all with FlashType.Flash. They come back in the order the
        /// constructor added them, which is not quite their Sort order.
        /// </summary>
        public ObservableCollection<Flash> GetLHFlashData()
        {
            return _LHFlashData;
        }

        /// <summary>
        /// Returns the shared TA collection of 33 entries. It holds three runs of eleven patterns
        /// that differ only in TAArrow (Left, Right, Center), FlashID and Hex. A lookup by
        /// FlashEngName or FlashAbbrName therefore finds three matches per name, and the caller
        /// must also check TAArrow to pick one.
        /// </summary>
        public ObservableCollection<Flash> GetTAFlashData()
        {
            return _TAFlashData;
        }

        /// <summary>
        /// Returns the shared Bar collection: 30 entries in a Left-Right group and an In-Out group
        /// of fifteen each. Every entry has LightType "A", an empty FlashChtName and a positive
        /// Power.
        /// </summary>
        public ObservableCollection<Flash> GetBarFlashData()
        {
            return _BarFlashData;
        }

        /// <summary>
        /// Returns the shared Pulse collection: 32 entries, all FlashType.Pulse with LightType "A"
        /// and a negative Power.
        /// </summary>
        public ObservableCollection<Flash> GetPulseFlashData()
        {
            return _PulseFlashData;
        }
        /// <summary>
        /// Each region builds its list in a local variable, fills it completely, and only then
        /// assigns it to its field. The field therefore goes straight from unset to a full list,
        /// and no outside CollectionChanged handler can see the individual adds. The regions do not
        /// read one another's data, so their order does not affect the result. No check runs on the
        /// values, so a repeated FlashID or Hex typed into a region is stored as written.
        /// </summary>
        public FlashModel()
        {
            #region LHFlashData
            // LH FlashIDs run 01 to 24, then 50 to 62, then 64; IDs 25 to 49 and 63 do not exist,
            // so a lookup for them finds nothing. Only this region assigns Sort. TA, Bar and Pulse
            // entries keep whatever Sort value a new Flash starts with. Every LH entry has an
            // empty LightType and no TAArrow.
            ObservableCollection<Flash> LHFlashData = new ObservableCollection<Flash>();
            // Approval is "R65" on entries 01 to 04 and "SAE" on entries 05 to 09 and 12. Every
            // other LH entry has an empty Approval, so filtering on a non-empty Approval yields
            // exactly ten patterns.
            LHFlashData.Add(new Flash { FlashID = "01", FlashEngName = "Double-R65", Power = 0.391, FlashChtName = "雙閃", FlashAbbrName = "2E", Approval = "R65", FlashType = FlashType.Flash, LightType = "", Hex = "01", Sort = 1 });
            LHFlashData.Add(new Flash { FlashID = "02", FlashEngName = "Single(2hz)", Power = 0.391, FlashChtName = "單閃", FlashAbbrName = "1E", Approval = "R65", FlashType = FlashType.Flash, LightType = "", Hex = "02", Sort = 2 });
            LHFlashData.Add(new Flash { FlashID = "03", FlashEngName = "Triple(2hz)", Power = 0.281, FlashChtName = "三閃", FlashAbbrName = "3E", Approval = "R65", FlashType = FlashType.Flash, LightType = "", Hex = "03", Sort = 3 });
            LHFlashData.Add(new Flash { FlashID = "04", FlashEngName = "Quad(2hz)", Power = 0.277, FlashChtName = "四閃", FlashAbbrName = "4E", Approval = "R65", FlashType = FlashType.Flash, LightType = "", Hex = "04", Sort = 4 });
            LHFlashData.Add(new Flash { FlashID = "05", FlashEngName = "Single-SAE", Power = 0.400, FlashChtName = "單閃", FlashAbbrName = "1", Approval = "SAE", FlashType = FlashType.Flash, LightType = "", Hex = "05", Sort = 5 });
            LHFlashData.Add(new Flash { FlashID = "06", FlashEngName = "Double-SAE", Power = 0.375, FlashChtName = "雙閃", FlashAbbrName = "2", Approval = "SAE", FlashType = FlashType.Flash, LightType = "", Hex = "06", Sort = 6 });
            LHFlashData.Add(new Flash { FlashID = "07", FlashEngName = "Triple-SAE", Power = 0.370, FlashChtName = "三閃", FlashAbbrName = "3", Approval = "SAE", FlashType = FlashType.Flash, LightType = "", Hex = "07", Sort = 7 });
            LHFlashData.Add(new Flash { FlashID = "08", FlashEngName = "Quad-SAE", Power = 0.240, FlashChtName = "四閃", FlashAbbrName = "4", Approval = "SAE", FlashType = FlashType.Flash, LightType = "", Hex = "08", Sort = 8 });
            LHFlashData.Add(new Flash { FlashID = "09", FlashEngName = "Quint-SAE", Power = 0.378, FlashChtName = "五閃", FlashAbbrName = "5", Approval = "SAE", FlashType = FlashType.Flash, LightType = "", Hex = "09", Sort = 9 });
            // From here the Hex values use letters. FlashID "10" is decimal 10, which is 0A in
            // hexadecimal; "11" gives "0B", and so on up to "24", which gives "18".
            LHFlashData.Add(new Flash { FlashID = "10", FlashEngName = "Mega", Power = 0.375, FlashChtName = "快速單閃", FlashAbbrName = "M", Approval = "", FlashType = FlashType.Flash, LightType = "", Hex = "0A", Sort = 10 });
            LHFlashData.Add(new Flash { FlashID = "11", FlashEngName = "Giga", Power = 0.400, FlashChtName = "快速單閃2號", FlashAbbrName = "G", Approval = "", FlashType = FlashType.Flash, LightType = "", Hex = "0B", Sort = 11 });
            LHFlashData.Add(new Flash { FlashID = "12", FlashEngName = "Ultra-SAE", Power = 0.300, FlashChtName = "十閃", FlashAbbrName = "U", Approval = "SAE", FlashType = FlashType.Flash, LightType = "", Hex = "0C", Sort = 12 });
            LHFlashData.Add(new Flash { FlashID = "13", FlashEngName = "Single-Quad", Power = 0.246, FlashChtName = "一四閃", FlashAbbrName = "1-4", Approval = "", FlashType = FlashType.Flash, LightType = "", Hex = "0D", Sort = 13 });
            LHFlashData.Add(new Flash { FlashID = "14", FlashEngName = "Single H/L", Power = 0.26, FlashChtName = "快慢單閃", FlashAbbrName = "1HL", Approval = "", FlashType = FlashType.Flash, LightType = "", Hex = "0E", Sort = 14 });
            LHFlashData.Add(new Flash { FlashID = "15", FlashEngName = "Single-Triple-Quint", Power = 0.380, FlashChtName = "一三五閃", FlashAbbrName = "1-3-5", Approval = "", FlashType = FlashType.Flash, LightType = "", Hex = "0F", Sort = 15 });
            LHFlashData.Add(new Flash { FlashID = "16", FlashEngName = "Single-Single", Power = 0.800, FlashChtName = "單閃-單閃", FlashAbbrName = "1-1", Approval = "", FlashType = FlashType.Flash, LightType = "", Hex = "10", Sort = 16 });
            LHFlashData.Add(new Flash { FlashID = "17", FlashEngName = "Double Double", Power = 0.672, FlashChtName = "雙閃-雙閃", FlashAbbrName = "2-2", Approval = "", FlashType = FlashType.Flash, LightType = "", Hex = "11", Sort = 17 });
            LHFlashData.Add(new Flash { FlashID = "18", FlashEngName = "Triple-Triple Fast", Power = 0.441, FlashChtName = "快速三閃", FlashAbbrName = "3-3", Approval = "", FlashType = FlashType.Flash, LightType = "", Hex = "12", Sort = 18 });
            LHFlashData.Add(new Flash { FlashID = "19", FlashEngName = "Triple-Triple Mid", Power = 0.565, FlashChtName = "三閃-三閃", FlashAbbrName = "3-3'", Approval = "", FlashType = FlashType.Flash, LightType = "", Hex = "13", Sort = 19 });
            LHFlashData.Add(new Flash { FlashID = "20", FlashEngName = "Quint-Triple", Power = 0.502, FlashChtName = "五三閃", FlashAbbrName = "5-3", Approval = "", FlashType = FlashType.Flash, LightType = "", Hex = "14", Sort = 20 });
            LHFlashData.Add(new Flash { FlashID = "21", FlashEngName = "7-1 Flash", Power = 0.441, FlashChtName = "七一閃", FlashAbbrName = "7-1", Approval = "", FlashType = FlashType.Flash, LightType = "", Hex = "15", Sort = 21 });
            LHFlashData.Add(new Flash { FlashID = "22", FlashEngName = "Quad-Single", Power = 0.35, FlashChtName = "四一閃", FlashAbbrName = "4-1", Approval = "", FlashType = FlashType.Flash, LightType = "", Hex = "16", Sort = 22 });
            LHFlashData.Add(new Flash { FlashID = "23", FlashEngName = "Quint-Quint", Power = 0.4, FlashChtName = "五五閃", FlashAbbrName = "5-5", Approval = "", FlashType = FlashType.Flash, LightType = "", Hex = "17", Sort = 23 });
            // Power is negative on this entry and on entries 51 to 61. It is zero on Random and on
            // the hidden "100" entry. The remaining LH patterns have positive Power, from 0.2 on
            // Turn-I to 0.8 on Single-Single, so code that sums or compares Power has to handle
            // both signs and zero.
            LHFlashData.Add(new Flash { FlashID = "24", FlashEngName = "ICAO", Power = -0.400, FlashChtName = "實際12%", FlashAbbrName = "ICAO", Approval = "", FlashType = FlashType.Flash, LightType = "", Hex = "18", Sort = 24 });
            // FlashID jumps from 24 to 50 here while Sort keeps counting from 24 to 25. Sort is
            // therefore a display order separate from the ID. Hex still follows the ID: 50 is 3×16
            // + 2, so Hex is "32".
            LHFlashData.Add(new Flash { FlashID = "50", FlashEngName = "Random", Power = 0, FlashChtName = "隨機", FlashAbbrName = "RDM", Approval = "", FlashType = FlashType.Flash, LightType = "", Hex = "32", Sort = 25 });
            // The seven Steady entries, 51 to 57, list their FlashEngName percentages in falling
            // order, and the size of their negative Power falls with them, from -0.6 down to
            // -0.01.
            LHFlashData.Add(new Flash { FlashID = "51", FlashEngName = "Steady Max", Power = -0.6, FlashChtName = "實際60%", FlashAbbrName = "StdyMX", Approval = "", FlashType = FlashType.Flash, LightType = "", Hex = "33", Sort = 26 });
            LHFlashData.Add(new Flash { FlashID = "52", FlashEngName = "Steady 100%", Power = -0.400, FlashChtName = "實際40%定光", FlashAbbrName = "Stdy100", Approval = "", FlashType = FlashType.Flash, LightType = "", Hex = "34", Sort = 27 });
            LHFlashData.Add(new Flash { FlashID = "53", FlashEngName = "Steady 75%", Power = -0.3, FlashChtName = "實際30%定光", FlashAbbrName = "Stdy75", Approval = "", FlashType = FlashType.Flash, LightType = "", Hex = "35", Sort = 28 });
            LHFlashData.Add(new Flash { FlashID = "54", FlashEngName = "Steady 50%", Power = -0.2, FlashChtName = "實際20%定光", FlashAbbrName = "Stdy50", Approval = "", FlashType = FlashType.Flash, LightType = "", Hex = "36", Sort = 29 });
            LHFlashData.Add(new Flash { FlashID = "55", FlashEngName = "Steady 25%", Power = -0.1, FlashChtName = "實際10%定光", FlashAbbrName = "Stdy25", Approval = "", FlashType = FlashType.Flash, LightType = "", Hex = "37", Sort = 30 });
            LHFlashData.Add(new Flash { FlashID = "56", FlashEngName = "Steady 5%", Power = -0.05, FlashChtName = "實際5%定光", FlashAbbrName = "Stdy5", Approval = "", FlashType = FlashType.Flash, LightType = "", Hex = "38", Sort = 31 });
            LHFlashData.Add(new Flash { FlashID = "57", FlashEngName = "Steady 1%", Power = -0.01, FlashChtName = "實際1%定光", FlashAbbrName = "Stdy1", Approval = "", FlashType = FlashType.Flash, LightType = "", Hex = "39", Sort = 32 });
            // Entries 58 to 61 are the four "(Aux.)" patterns. Their Power is negative, like the
            // Steady entries, and their FlashChtName values are short names, unlike the percentage
            // labels above.
            LHFlashData.Add(new Flash { FlashID = "58", FlashEngName = "Brake (Aux.)", Power = -0.2, FlashChtName = "煞車", FlashAbbrName = "Brke", Approval = "", FlashType = FlashType.Flash, LightType = "", Hex = "3A", Sort = 33 });
            LHFlashData.Add(new Flash { FlashID = "59", FlashEngName = "Tail (Aux.)", Power = -0.060, FlashChtName = "尾燈", FlashAbbrName = "Tail", Approval = "", FlashType = FlashType.Flash, LightType ="", Hex = "3B" , Sort = 34 });
            LHFlashData.Add(new Flash { FlashID = "60", FlashEngName = "Turn (Aux.)", Power = -0.2, FlashChtName = "方向燈", FlashAbbrName = "Turn", Approval = "", FlashType = FlashType.Flash, LightType ="", Hex = "3C", Sort = 35 });
            // Sort skips 36 here, going from 35 on Turn to 37 on Reverse. The value 36 belongs to
            // the Turn-I entry added last. Ordering by Sort gives Turn (35), Turn-I (36), Reverse
            // (37), 100 (38), while the collection's own insertion order ends with Turn-I.
            LHFlashData.Add(new Flash { FlashID = "61", FlashEngName = "Reverse (Aux.)", Power = -0.1, FlashChtName = "倒車燈", FlashAbbrName = "Rvrse", Approval = "", FlashType = FlashType.Flash, LightType ="", Hex = "3D", Sort = 37 });
            // This is the only entry in the file that sets IsHide, and it sets it to true. Every
            // other Flash keeps whatever IsHide value Flash starts with. A view that honours
            // IsHide leaves this entry out, but code that loops over the raw collection still gets
            // it.
            LHFlashData.Add(new Flash { FlashID = "62", FlashEngName = "100", Power = 0, FlashChtName = "真的100%", FlashAbbrName = "100", Approval = "", FlashType = FlashType.Flash, LightType ="", Hex = "3E", IsHide=true, Sort = 38 });
            // FlashID 63 does not exist, so this entry follows 62 with ID 64 (Hex 4×16 + 0 =
            // "40"), the highest LH Hex. It carries Sort 36 even though it is added last, which
            // places it between Turn and Reverse when sorted.
            LHFlashData.Add(new Flash { FlashID = "64", FlashEngName = "Turn, Inversed (Aux.)", Power = 0.200, FlashChtName = "公路模式", FlashAbbrName = "Turn-I", Approval = "", FlashType = FlashType.Flash, LightType = "", Hex = "40", Sort = 36 });
            #endregion

            // The finished LH list becomes this instance's shared list, and GetLHFlashData returns
            // this exact reference from now on.
            this._LHFlashData = LHFlashData;

            #region TAFlashData
            // TA entries are the only ones that set TAArrow. Three blocks reuse the same eleven
            // FlashEngName, FlashChtName and FlashAbbrName values in the same order. All 33
            // entries have Power -0.400, an empty Approval and an empty LightType, and none of
            // them sets Sort.
            ObservableCollection<Flash> TAFlashData = new ObservableCollection<Flash>();
            // Left block: FlashIDs 01 to 11, Hex 01 to 0B. These IDs and Hex values overlap the
            // first LH entries. A FlashID or Hex is therefore unique only within one collection,
            // and a search across collections must also check FlashType.
            TAFlashData.Add(new Flash { FlashID = "01", FlashEngName = "Sweep Single", Power = -0.400, FlashChtName = "單燈", FlashAbbrName = "TA-Sw-1", TAArrow = TAArrow.Left, Approval = "", FlashType = FlashType.TA, LightType = "", Hex = "01" });
            TAFlashData.Add(new Flash { FlashID = "02", FlashEngName = "Sweep Double", Power = -0.400, FlashChtName = "雙燈", FlashAbbrName = "TA-Sw-2", TAArrow = TAArrow.Left, Approval = "", FlashType = FlashType.TA, LightType = "", Hex = "02" });
            TAFlashData.Add(new Flash { FlashID = "03", FlashEngName = "Sweep Triple", Power = -0.400, FlashChtName = "三燈", FlashAbbrName = "TA-Sw-3", TAArrow = TAArrow.Left, Approval = "", FlashType = FlashType.TA, LightType = "", Hex = "03" });
            TAFlashData.Add(new Flash { FlashID = "04", FlashEngName = "Sweep Single End x2", Power = -0.400, FlashChtName = "單燈, 最後一個燈雙閃", FlashAbbrName = "TA-Sw-1'", TAArrow = TAArrow.Left, Approval = "", FlashType = FlashType.TA, LightType = "", Hex = "04" });
            TAFlashData.Add(new Flash { FlashID = "05", FlashEngName = "Solid Single", Power = -0.400, FlashChtName = "單燈增加", FlashAbbrName = "TA-Sd-1", TAArrow = TAArrow.Left, Approval = "", FlashType = FlashType.TA, LightType = "", Hex = "05" });
            TAFlashData.Add(new Flash { FlashID = "06", FlashEngName = "Solid End x2", Power = -0.400, FlashChtName = "單燈增加, 最後一個燈雙閃", FlashAbbrName = "TA-Sd-1'", TAArrow = TAArrow.Left, Approval = "", FlashType = FlashType.TA, LightType = "", Hex = "06" });
            TAFlashData.Add(new Flash { FlashID = "07", FlashEngName = "Solid Chaser", Power = -0.400, FlashChtName = "單燈增加, 全亮後, 右方向單燈減少", FlashAbbrName = "TA-Sd-C", TAArrow = TAArrow.Left, Approval = "", FlashType = FlashType.TA, LightType = "", Hex = "07" });
            TAFlashData.Add(new Flash { FlashID = "08", FlashEngName = "Solid Fade", Power = -0.400, FlashChtName = "燈全亮, 單燈減少", FlashAbbrName = "TA-Sd-D", TAArrow = TAArrow.Left, Approval = "", FlashType = FlashType.TA, LightType = "", Hex = "08" });
            TAFlashData.Add(new Flash { FlashID = "09", FlashEngName = "Blink Double", Power = -0.400, FlashChtName = "雙閃燈", FlashAbbrName = "TA-Bk-2", TAArrow = TAArrow.Left, Approval = "", FlashType = FlashType.TA, LightType = "", Hex = "09" });
            TAFlashData.Add(new Flash { FlashID = "10", FlashEngName = "Blink Triple", Power = -0.400, FlashChtName = "三閃燈", FlashAbbrName = "TA-Bk-3", TAArrow = TAArrow.Left, Approval = "", FlashType = FlashType.TA, LightType = "", Hex = "0A" });
            TAFlashData.Add(new Flash { FlashID = "11", FlashEngName = "Blink Solid", Power = -0.400, FlashChtName = "閃燈增加", FlashAbbrName = "TA-Bk-Sd", TAArrow = TAArrow.Left, Approval = "", FlashType = FlashType.TA, LightType = "", Hex = "0B" });

            // Right block: FlashIDs 12 to 22, Hex 0C to 16. Each entry sits at the same position
            // as its Left counterpart, so its FlashID is that entry's plus 11; for example, Sweep
            // Single goes from 01 to 12, and Hex from 01 to 0C.
            TAFlashData.Add(new Flash { FlashID = "12", FlashEngName = "Sweep Single", Power = -0.400, FlashChtName = "單燈", FlashAbbrName = "TA-Sw-1", TAArrow = TAArrow.Right, Approval = "", FlashType = FlashType.TA, LightType = "", Hex = "0C" });
            TAFlashData.Add(new Flash { FlashID = "13", FlashEngName = "Sweep Double", Power = -0.400, FlashChtName = "雙燈", FlashAbbrName = "TA-Sw-2", TAArrow = TAArrow.Right, Approval = "", FlashType = FlashType.TA, LightType = "", Hex = "0D" });
            TAFlashData.Add(new Flash { FlashID = "14", FlashEngName = "Sweep Triple", Power = -0.400, FlashChtName = "三燈", FlashAbbrName = "TA-Sw-3", TAArrow = TAArrow.Right, Approval = "", FlashType = FlashType.TA, LightType = "", Hex = "0E" });
            TAFlashData.Add(new Flash { FlashID = "15", FlashEngName = "Sweep Single End x2", Power = -0.400, FlashChtName = "單燈, 最後一個燈雙閃", FlashAbbrName = "TA-Sw-1'", TAArrow = TAArrow.Right, Approval = "", FlashType = FlashType.TA, LightType = "", Hex = "0F" });
            TAFlashData.Add(new Flash { FlashID = "16", FlashEngName = "Solid Single", Power = -0.400, FlashChtName = "單燈增加", FlashAbbrName = "TA-Sd-1", TAArrow = TAArrow.Right, Approval = "", FlashType = FlashType.TA, LightType = "", Hex = "10" });
            TAFlashData.Add(new Flash { FlashID = "17", FlashEngName = "Solid End x2", Power = -0.400, FlashChtName = "單燈增加, 最後一個燈雙閃", FlashAbbrName = "TA-Sd-1'", TAArrow = TAArrow.Right, Approval = "", FlashType = FlashType.TA, LightType = "", Hex = "11" });
            TAFlashData.Add(new Flash { FlashID = "18", FlashEngName = "Solid Chaser", Power = -0.400, FlashChtName = "單燈增加, 全亮後, 右方向單燈減少", FlashAbbrName = "TA-Sd-C", TAArrow = TAArrow.Right, Approval = "", FlashType = FlashType.TA, LightType = "", Hex = "12" });
            TAFlashData.Add(new Flash { FlashID = "19", FlashEngName = "Solid Fade", Power = -0.400, FlashChtName = "燈全亮, 單燈減少", FlashAbbrName = "TA-Sd-D", TAArrow = TAArrow.Right, Approval = "", FlashType = FlashType.TA, LightType = "", Hex = "13" });
            TAFlashData.Add(new Flash { FlashID = "20", FlashEngName = "Blink Double", Power = -0.400, FlashChtName = "雙閃燈", FlashAbbrName = "TA-Bk-2", TAArrow = TAArrow.Right, Approval = "", FlashType = FlashType.TA, LightType = "", Hex = "14" });
            TAFlashData.Add(new Flash { FlashID = "21", FlashEngName = "Blink Triple", Power = -0.400, FlashChtName = "三閃燈", FlashAbbrName = "TA-Bk-3", TAArrow = TAArrow.Right, Approval = "", FlashType = FlashType.TA, LightType = "", Hex = "15" });
            TAFlashData.Add(new Flash { FlashID = "22", FlashEngName = "Blink Solid", Power = -0.400, FlashChtName = "閃燈增加", FlashAbbrName = "TA-Bk-Sd", TAArrow = TAArrow.Right, Approval = "", FlashType = FlashType.TA, LightType = "", Hex = "16" });

            // Center block: FlashIDs 23 to 33, Hex 17 to 21, each the Left FlashID plus 22. Blink
            // Solid, which is 11 on the left, ends the list as 33, and 33 is 2×16 + 1, giving Hex
            // "21".
            TAFlashData.Add(new Flash { FlashID = "23", FlashEngName = "Sweep Single", Power = -0.400, FlashChtName = "單燈", FlashAbbrName = "TA-Sw-1", TAArrow = TAArrow.Center, Approval = "", FlashType = FlashType.TA, LightType = "", Hex = "17" });
            TAFlashData.Add(new Flash { FlashID = "24", FlashEngName = "Sweep Double", Power = -0.400, FlashChtName = "雙燈", FlashAbbrName = "TA-Sw-2", TAArrow = TAArrow.Center, Approval = "", FlashType = FlashType.TA, LightType = "", Hex = "18" });
            TAFlashData.Add(new Flash { FlashID = "25", FlashEngName = "Sweep Triple", Power = -0.400, FlashChtName = "三燈", FlashAbbrName = "TA-Sw-3", TAArrow = TAArrow.Center, Approval = "", FlashType = FlashType.TA, LightType = "", Hex = "19" });
            TAFlashData.Add(new Flash { FlashID = "26", FlashEngName = "Sweep Single End x2", Power = -0.400, FlashChtName = "單燈, 最後一個燈雙閃", FlashAbbrName = "TA-Sw-1'", TAArrow = TAArrow.Center, FlashType = FlashType.TA, Approval = "", LightType = "", Hex = "1A" });
            TAFlashData.Add(new Flash { FlashID = "27", FlashEngName = "Solid Single", Power = -0.400, FlashChtName = "單燈增加", FlashAbbrName = "TA-Sd-1", TAArrow = TAArrow.Center, Approval = "", FlashType = FlashType.TA, LightType = "", Hex = "1B" });
            TAFlashData.Add(new Flash { FlashID = "28", FlashEngName = "Solid End x2", Power = -0.400, FlashChtName = "單燈增加, 最後一個燈雙閃", FlashAbbrName = "TA-Sd-1'", TAArrow = TAArrow.Center, Approval = "", FlashType = FlashType.TA, LightType = "", Hex = "1C" });
            TAFlashData.Add(new Flash { FlashID = "29", FlashEngName = "Solid Chaser", Power = -0.400, FlashChtName = "單燈增加, 全亮後, 右方向單燈減少", FlashAbbrName = "TA-Sd-C", TAArrow = TAArrow.Center, Approval = "", FlashType = FlashType.TA, LightType = "", Hex = "1D" });
            TAFlashData.Add(new Flash { FlashID = "30", FlashEngName = "Solid Fade", Power = -0.400, FlashChtName = "燈全亮, 單燈減少", FlashAbbrName = "TA-Sd-D", TAArrow = TAArrow.Center, Approval = "", FlashType = FlashType.TA, LightType = "", Hex = "1E" });
            TAFlashData.Add(new Flash { FlashID = "31", FlashEngName = "Blink Double", Power = -0.400, FlashChtName = "雙閃燈", FlashAbbrName = "TA-Bk-2", TAArrow = TAArrow.Center, Approval = "", FlashType = FlashType.TA, LightType = "", Hex = "1F" });
            TAFlashData.Add(new Flash { FlashID = "32", FlashEngName = "Blink Triple", Power = -0.400, FlashChtName = "三閃燈", FlashAbbrName = "TA-Bk-3", TAArrow = TAArrow.Center, Approval = "", FlashType = FlashType.TA, LightType = "", Hex = "20" });
            TAFlashData.Add(new Flash { FlashID = "33", FlashEngName = "Blink Solid", Power = -0.400, FlashChtName = "閃燈增加", FlashAbbrName = "TA-Bk-Sd", TAArrow = TAArrow.Center, Approval = "", FlashType = FlashType.TA, LightType = "", Hex = "21" });
            #endregion

            // Stored for GetTAFlashData; from here on the instance and all its callers share this
            // one list.
            this._TAFlashData = TAFlashData;

            #region BarFlashData
            // Bar entries use three-digit FlashIDs: 101 to 115 for Left-Right and 121 to 135 for
            // In-Out, with 116 to 120 unused. Their Hex values run from 65 to 87, above every LH
            // and TA Hex, so a Bar Hex never matches an entry in those two lists. Approval is
            // empty throughout.
            ObservableCollection<Flash> BarFlashData = new ObservableCollection<Flash>();
            // Left-Right block. Worked example: FlashID "101" is 6×16 + 5, so Hex is "65"; the
            // last one, "115", is 7×16 + 3, giving "73". Every FlashAbbrName in this block ends in
            // "-LR".
            BarFlashData.Add(new Flash { FlashID = "101", FlashEngName = "Left-Right Single-Single", Power = 0.400, FlashChtName = "", FlashAbbrName = "1-1-LR", Approval = "", FlashType = FlashType.Bar, LightType = "A", Hex = "65" });
            BarFlashData.Add(new Flash { FlashID = "102", FlashEngName = "Left-Right Double-Double", Power = 0.300, FlashChtName = "", FlashAbbrName = "2-2-LR", Approval = "", FlashType = FlashType.Bar, LightType = "A", Hex = "66" });
            BarFlashData.Add(new Flash { FlashID = "103", FlashEngName = "Left-Right Double-Single", Power = 0.350, FlashChtName = "", FlashAbbrName = "2-1-LR", Approval = "", FlashType = FlashType.Bar, LightType = "A", Hex = "67" });
            BarFlashData.Add(new Flash { FlashID = "104", FlashEngName = "Left-Right Triple-Triple", Power = 0.300, FlashChtName = "", FlashAbbrName = "3-3-LR", Approval = "", FlashType = FlashType.Bar, LightType = "A", Hex = "68" });
            BarFlashData.Add(new Flash { FlashID = "105", FlashEngName = "Left-Right Triple-Single", Power = 0.350, FlashChtName = "", FlashAbbrName = "3-1-LR", Approval = "", FlashType = FlashType.Bar, LightType = "A", Hex = "69" });
            BarFlashData.Add(new Flash { FlashID = "106", FlashEngName = "Left-Right Quad-Quad", Power = 0.300, FlashChtName = "", FlashAbbrName = "4-4-LR", Approval = "", FlashType = FlashType.Bar, LightType = "A", Hex = "6A" });
            BarFlashData.Add(new Flash { FlashID = "107", FlashEngName = "Left-Right Quad-Single", Power = 0.350, FlashChtName = "", FlashAbbrName = "4-1-LR", Approval = "", FlashType = FlashType.Bar, LightType = "A", Hex = "6B" });
            BarFlashData.Add(new Flash { FlashID = "108", FlashEngName = "Left-Right Single H/L II", Power = 0.400, FlashChtName = "", FlashAbbrName = "1HL'-LR", Approval = "", FlashType = FlashType.Bar, LightType = "A", Hex = "6C" });
            BarFlashData.Add(new Flash { FlashID = "109", FlashEngName = "Left-Right Double Double II", Power = 0.400, FlashChtName = "", FlashAbbrName = "2-2'-LR", Approval = "", FlashType = FlashType.Bar, LightType = "A", Hex = "6D" });
            BarFlashData.Add(new Flash { FlashID = "110", FlashEngName = "Left-Right Double-Blast", Power = 0.314, FlashChtName = "", FlashAbbrName = "2-B-LR", Approval = "", FlashType = FlashType.Bar, LightType = "A", Hex = "6E" });
            BarFlashData.Add(new Flash { FlashID = "111", FlashEngName = "Left-Right Swing I", Power = 0.325, FlashChtName = "", FlashAbbrName = "Sw-LR", Approval = "", FlashType = FlashType.Bar, LightType = "A", Hex = "6F" });
            BarFlashData.Add(new Flash { FlashID = "112", FlashEngName = "Left-Right Triple-Blast", Power = 0.35, FlashChtName = "", FlashAbbrName = "3-B-LR", Approval = "", FlashType = FlashType.Bar, LightType = "A", Hex = "70" });
            BarFlashData.Add(new Flash { FlashID = "113", FlashEngName = "Left-Right Swing II", Power = 0.378, FlashChtName = "", FlashAbbrName = "Sw'-LR", Approval = "", FlashType = FlashType.Bar, LightType = "A", Hex = "71" });
            BarFlashData.Add(new Flash { FlashID = "114", FlashEngName = "Left-Right Swing III", Power = 0.428, FlashChtName = "", FlashAbbrName = "Sw''-LR", Approval = "", FlashType = FlashType.Bar, LightType = "A", Hex = "72" });
            BarFlashData.Add(new Flash { FlashID = "115", FlashEngName = "Left-Right Triple H/L", Power = 0.450, FlashChtName = "", FlashAbbrName = "3HL-LR", Approval = "", FlashType = FlashType.Bar, LightType = "A", Hex = "73" });
                                      
            // In-Out block. Each entry repeats the Left-Right entry fifteen places earlier, with
            // "In-Out" in place of "Left-Right" and "-IO" in place of "-LR". Its FlashID is that
            // entry's plus 20, so its Hex is 0x14 higher: 101 becomes 121, and 0x65 becomes 0x79.
            BarFlashData.Add(new Flash { FlashID = "121", FlashEngName = "In-Out Single-Single", Power = 0.400, FlashChtName = "", FlashAbbrName = "1-1-IO", Approval = "", FlashType = FlashType.Bar, LightType = "A", Hex = "79" });
            BarFlashData.Add(new Flash { FlashID = "122", FlashEngName = "In-Out Double-Double", Power = 0.300, FlashChtName = "", FlashAbbrName = "2-2-IO", Approval = "", FlashType = FlashType.Bar, LightType = "A", Hex = "7A" });
            BarFlashData.Add(new Flash { FlashID = "123", FlashEngName = "In-Out Double-Single", Power = 0.350, FlashChtName = "", FlashAbbrName = "2-1-IO", Approval = "", FlashType = FlashType.Bar, LightType = "A", Hex = "7B" });
            BarFlashData.Add(new Flash { FlashID = "124", FlashEngName = "In-Out Triple-Triple", Power = 0.300, FlashChtName = "", FlashAbbrName = "3-3-IO", Approval = "", FlashType = FlashType.Bar, LightType = "A", Hex = "7C" });
            BarFlashData.Add(new Flash { FlashID = "125", FlashEngName = "In-Out Triple-Single", Power = 0.350, FlashChtName = "", FlashAbbrName = "3-1-IO", Approval = "", FlashType = FlashType.Bar, LightType = "A", Hex = "7D" });
            BarFlashData.Add(new Flash { FlashID = "126", FlashEngName = "In-Out Quad-Quad", Power = 0.300, FlashChtName = "", FlashAbbrName = "4-4-IO", Approval = "", FlashType = FlashType.Bar, LightType = "A", Hex = "7E" });
            BarFlashData.Add(new Flash { FlashID = "127", FlashEngName = "In-Out Quad-Single", Power = 0.350, FlashChtName = "", FlashAbbrName = "4-1-IO", Approval = "", FlashType = FlashType.Bar, LightType = "A", Hex = "7F" });
            BarFlashData.Add(new Flash { FlashID = "128", FlashEngName = "In-Out Single H/L II", Power = 0.400, FlashChtName = "", FlashAbbrName = "1HL'-IO", Approval = "", FlashType = FlashType.Bar, LightType = "A", Hex = "80" });
            BarFlashData.Add(new Flash { FlashID = "129", FlashEngName = "In-Out Double Double II", Power = 0.400, FlashChtName = "", FlashAbbrName = "2-2'-IO", Approval = "", FlashType = FlashType.Bar, LightType = "A", Hex = "81" });
            BarFlashData.Add(new Flash { FlashID = "130", FlashEngName = "In-Out Double-Blast", Power = 0.314, FlashChtName = "", FlashAbbrName = "2-B-IO", Approval = "", FlashType = FlashType.Bar, LightType = "A", Hex = "82" });
            BarFlashData.Add(new Flash { FlashID = "131", FlashEngName = "In-Out Swing I", Power = 0.300, FlashChtName = "", FlashAbbrName = "Sw-IO", Approval = "", FlashType = FlashType.Bar, LightType = "A", Hex = "83" });
            BarFlashData.Add(new Flash { FlashID = "132", FlashEngName = "In-Out Triple-Blast", Power = 0.35, FlashChtName = "", FlashAbbrName = "3-B-IO", Approval = "", FlashType = FlashType.Bar, LightType = "A", Hex = "84" });
            BarFlashData.Add(new Flash { FlashID = "133", FlashEngName = "In-Out Swing II", Power = 0.378, FlashChtName = "", FlashAbbrName = "Sw'-IO", Approval = "", FlashType = FlashType.Bar, LightType = "A", Hex = "85" });
            BarFlashData.Add(new Flash { FlashID = "134", FlashEngName = "In-Out Swing III", Power = 0.428, FlashChtName = "", FlashAbbrName = "Sw''-IO", Approval = "", FlashType = FlashType.Bar, LightType = "A", Hex = "86" });
            BarFlashData.Add(new Flash { FlashID = "135", FlashEngName = "In-Out Triple H/L", Power = 0.450, FlashChtName = "", FlashAbbrName = "3HL-IO", Approval = "", FlashType = FlashType.Bar, LightType = "A", Hex = "87" });
            #endregion

            // Stored for GetBarFlashData, which hands out this reference, so edits made through it
            // reach every caller.
            this._BarFlashData = BarFlashData;

            #region PulseFlashData
            // Pulse FlashIDs run 151 to 182 with no gaps, Hex 97 to B6, above every Bar Hex. Most
            // entries come in pairs: a pattern followed by its Fast variant, or a Clockwise
            // pattern followed by its Anti-Clockwise twin. FlashAbbrName marks these with an added
            // F or with a -C or -AC suffix.
            ObservableCollection<Flash> PulseFlashData = new ObservableCollection<Flash>();
            // Every Pulse entry has Power -0.5 except Butterfly Pulsing Scan, which has -0.499.
            // Worked Hex: 151 is 9×16 + 7, giving "97".
            PulseFlashData.Add(new Flash { FlashID = "151", FlashEngName = "All Pulsing", Power = -0.5, FlashChtName = "", FlashAbbrName = "P", Approval = "", FlashType = FlashType.Pulse, LightType = "A", Hex = "97" });
            PulseFlashData.Add(new Flash { FlashID = "152", FlashEngName = "All Pulsing Fast", Power = -0.5, FlashChtName = "", FlashAbbrName = "PF", Approval = "", FlashType = FlashType.Pulse, LightType = "A", Hex = "98" });
            PulseFlashData.Add(new Flash { FlashID = "153", FlashEngName = "L-R Pulsing", Power = -0.5, FlashChtName = "", FlashAbbrName = "P-LR", Approval = "", FlashType = FlashType.Pulse, LightType = "A", Hex = "99" });
            PulseFlashData.Add(new Flash { FlashID = "154", FlashEngName = "L-R Pulsing Fast", Power = -0.5, FlashChtName = "", FlashAbbrName = "PF-LR", Approval = "", FlashType = FlashType.Pulse, LightType = "A", Hex = "9A" });
            PulseFlashData.Add(new Flash { FlashID = "155", FlashEngName = "All Pulsing Tremor", Power = -0.5, FlashChtName = "", FlashAbbrName = "PT", Approval = "", FlashType = FlashType.Pulse, LightType = "A", Hex = "9B" });
            PulseFlashData.Add(new Flash { FlashID = "156", FlashEngName = "All Pulsing Tremor Fast", Power = -0.5, FlashChtName = "", FlashAbbrName = "PTF", Approval = "", FlashType = FlashType.Pulse, LightType = "A", Hex = "9C" });
            PulseFlashData.Add(new Flash { FlashID = "157", FlashEngName = "Left-Right Pulsing Tremor", Power = -0.5, FlashChtName = "", FlashAbbrName = "PT-LR", Approval = "", FlashType = FlashType.Pulse, LightType = "A", Hex = "9D" });
            PulseFlashData.Add(new Flash { FlashID = "158", FlashEngName = "Left-Right Pulsing Tremor Fast", Power = -0.5, FlashChtName = "", FlashAbbrName = "PTF-LR", Approval = "", FlashType = FlashType.Pulse, LightType = "A", Hex = "9E" });
            // FlashChtName is "Life" on entries 159 to 164 and on 167 only. All other Pulse
            // entries leave it empty, so any code that shows this field must accept both forms.
            PulseFlashData.Add(new Flash { FlashID = "159", FlashEngName = "Clockwise Pulsing Chaser", Power = -0.5, FlashChtName = "Life", FlashAbbrName = "PC-C", Approval = "", FlashType = FlashType.Pulse, LightType = "A", Hex = "9F" });
            PulseFlashData.Add(new Flash { FlashID = "160", FlashEngName = "Anti-Clockwise Pulsing Chaser", Power = -0.5, FlashChtName = "Life", FlashAbbrName = "PC-AC", Approval = "", FlashType = FlashType.Pulse, LightType = "A", Hex = "A0" });
            PulseFlashData.Add(new Flash { FlashID = "161", FlashEngName = "Clockwise Pulsing Chaser Fast", Power = -0.5, FlashChtName = "Life", FlashAbbrName = "PCF-C", Approval = "", FlashType = FlashType.Pulse, LightType = "A", Hex = "A1" });
            PulseFlashData.Add(new Flash { FlashID = "162", FlashEngName = "Anti-Clockwise Pulsing Chaser Fast", Power = -0.5, FlashChtName = "Life", FlashAbbrName = "PCF-AC", Approval = "", FlashType = FlashType.Pulse, LightType = "A", Hex = "A2" });
            PulseFlashData.Add(new Flash { FlashID = "163", FlashEngName = "Clockwise Pulsing Scan", Power = -0.5, FlashChtName = "Life", FlashAbbrName = "PS-C", Approval = "", FlashType = FlashType.Pulse, LightType = "A", Hex = "A3" });
            PulseFlashData.Add(new Flash { FlashID = "164", FlashEngName = "Anti-Clockwise Pulsing Scan", Power = -0.5, FlashChtName = "Life", FlashAbbrName = "PS-AC", Approval = "", FlashType = FlashType.Pulse, LightType = "A", Hex = "A4" });
            PulseFlashData.Add(new Flash { FlashID = "165", FlashEngName = "Clockwise Pulsing Scan Fast", Power = -0.5, FlashChtName = "", FlashAbbrName = "PSF-C", Approval = "", FlashType = FlashType.Pulse, LightType = "A", Hex = "A5" });
            PulseFlashData.Add(new Flash { FlashID = "166", FlashEngName = "Anti-Clockwise Pulsing Scan Fast", Power = -0.5, FlashChtName = "", FlashAbbrName = "PSF-AC", Approval = "", FlashType = FlashType.Pulse, LightType = "A", Hex = "A6" });
            PulseFlashData.Add(new Flash { FlashID = "167", FlashEngName = "Clockwise Pulsing Comet", Power = -0.5, FlashChtName = "Life", FlashAbbrName = "PCM-C", Approval = "", FlashType = FlashType.Pulse, LightType = "A", Hex = "A7" });
            PulseFlashData.Add(new Flash { FlashID = "168", FlashEngName = "Anti-Clockwise Pulsing Comet", Power = -0.5, FlashChtName = "", FlashAbbrName = "PCM-AC", Approval = "", FlashType = FlashType.Pulse, LightType = "A", Hex = "A8" });
            PulseFlashData.Add(new Flash { FlashID = "169", FlashEngName = "Clockwise Pulsing Comet Fast", Power = -0.5, FlashChtName = "", FlashAbbrName = "PCMF-C", Approval = "", FlashType = FlashType.Pulse, LightType = "A", Hex = "A9" });
            PulseFlashData.Add(new Flash { FlashID = "170", FlashEngName = "Anti-Clockwise Pulsing Comet Fast", Power = -0.5, FlashChtName = "", FlashAbbrName = "PCMF-AC", Approval = "", FlashType = FlashType.Pulse, LightType = "A", Hex = "AA" });
            // FlashEngName on this entry ends with a space. An exact comparison against the name
            // without that space will not find it, while matching on FlashID or Hex will.
            PulseFlashData.Add(new Flash { FlashID = "171", FlashEngName = "Split Pulsing Chaser ", Power = -0.5, FlashChtName = "", FlashAbbrName = "PC-LR", Approval = "", FlashType = FlashType.Pulse, LightType = "A", Hex = "AB" });
            PulseFlashData.Add(new Flash { FlashID = "172", FlashEngName = "Split Pulsing Chaser Fast", Power = -0.5, FlashChtName = "", FlashAbbrName = "PCF-LR", Approval = "", FlashType = FlashType.Pulse, LightType = "A", Hex = "AC" });
            PulseFlashData.Add(new Flash { FlashID = "173", FlashEngName = "Split Pulsing Scan", Power = -0.5, FlashChtName = "", FlashAbbrName = "PS-LR", Approval = "", FlashType = FlashType.Pulse, LightType = "A", Hex = "AD" });
            PulseFlashData.Add(new Flash { FlashID = "174", FlashEngName = "Split Pulsing Scan Fast", Power = -0.5, FlashChtName = "", FlashAbbrName = "PSF-LR", Approval = "", FlashType = FlashType.Pulse, LightType = "A", Hex = "AE" });
            PulseFlashData.Add(new Flash { FlashID = "175", FlashEngName = "Split Pulsing Comet", Power = -0.5, FlashChtName = "", FlashAbbrName = "PCM-LR", Approval = "", FlashType = FlashType.Pulse, LightType = "A", Hex = "AF" });
            PulseFlashData.Add(new Flash { FlashID = "176", FlashEngName = "Split Pulsing Comet Fast", Power = -0.5, FlashChtName = "", FlashAbbrName = "PCMF-LR", Approval = "", FlashType = FlashType.Pulse, LightType = "A", Hex = "B0" });
            PulseFlashData.Add(new Flash { FlashID = "177", FlashEngName = "In-Out Pulsing Scan Wig-Wag", Power = -0.5, FlashChtName = "", FlashAbbrName = "PSW-IO", Approval = "", FlashType = FlashType.Pulse, LightType = "A", Hex = "B1" });
            PulseFlashData.Add(new Flash { FlashID = "178", FlashEngName = "In-Out Pulsing Scan Wig-Wag Fast", Power = -0.5, FlashChtName = "", FlashAbbrName = "PSWF-IO", Approval = "", FlashType = FlashType.Pulse, LightType = "A", Hex = "B2" });
            PulseFlashData.Add(new Flash { FlashID = "179", FlashEngName = "Left-Right Pulsing Scan Wig-Wag", Power = -0.5, FlashChtName = "", FlashAbbrName = "PSW-LR", Approval = "", FlashType = FlashType.Pulse, LightType = "A", Hex = "B3" });
            PulseFlashData.Add(new Flash { FlashID = "180", FlashEngName = "Left-Right Pulsing Scan Wig-Wag Fast", Power = -0.5, FlashChtName = "", FlashAbbrName = "PSWF-LR", Approval = "", FlashType = FlashType.Pulse, LightType = "A", Hex = "B4" });
            // The Butterfly pair ends the list. FlashID 182 is 11×16 + 6, so its Hex "B6" is the
            // highest of all four collections.
            PulseFlashData.Add(new Flash { FlashID = "181", FlashEngName = "Butterfly Pulsing Scan", Power = -0.499, FlashChtName = "", FlashAbbrName = "PS-BF", Approval = "", FlashType = FlashType.Pulse, LightType = "A", Hex = "B5" });
            PulseFlashData.Add(new Flash { FlashID = "182", FlashEngName = "Butterfly Pulsing Scan Fast", Power = -0.5, FlashChtName = "", FlashAbbrName = "PSF-BF", Approval = "", FlashType = FlashType.Pulse, LightType = "A", Hex = "B6" });
            #endregion

            // Stored for GetPulseFlashData. After this assignment all four fields are set, and
            // none of them is assigned again within this class.
            this._PulseFlashData = PulseFlashData;
        }

        /// <summary>
        /// Backing list for GetLHFlashData, set by the constructor and reachable from outside only
        /// through that getter's reference.
        /// </summary>
        private ObservableCollection<Flash> _LHFlashData;
        /// <summary>
        /// Backing list for GetTAFlashData, which holds the three eleven-entry direction blocks in
        /// Left, Right, Center order.
        /// </summary>
        private ObservableCollection<Flash> _TAFlashData;
        /// <summary>
        /// Backing list for GetBarFlashData, with the Left-Right block first and the In-Out block
        /// second.
        /// </summary>
        private ObservableCollection<Flash> _BarFlashData;
        /// <summary>
        /// Backing list for GetPulseFlashData, ordered by FlashID from 151 to 182.
        /// </summary>
        private ObservableCollection<Flash> _PulseFlashData;

    }
}
