/*
 * Supplies a fixed list of ten dim levels, from 10% to 100% in steps of 10. GetDimValueItems hands
 * out that list, and every level except 100% has ShowIn set to true.
 */
using System.Collections.Generic;

namespace LightbarSetting.Models
{
    public class DimValueItemModel
    {
        /// <summary>
        /// 10 20 30 40 50 60 70 80 90 100
        /// </summary>
        private List<DimValueItem> _DimValueItems = new List<DimValueItem>() {
                 new DimValueItem{
                         // Each Hex is the percentage written in base 16. For example, "0A" is 10
                         // and "5A" is 90, so Convert.ToInt32(Hex, 16) gives back the percentage.
                         // The 100% entry has "66" instead, which parses to 102.
                         // FlashToEEPRomModel also uses 102 for Dim when no dim value is selected.
                         DimValueItemID = "10",
                         DimValueItemName = "10%",
                         ShowIn = true,
                         Hex = "0A"
                 }
                ,new DimValueItem{
                         DimValueItemID = "20",
                         DimValueItemName = "20%",
                         ShowIn = true,
                         Hex = "14"
                 }
                ,new DimValueItem{
                         DimValueItemID = "30",
                         DimValueItemName = "30%",
                         ShowIn = true,
                         Hex = "1E"
                 }
                ,new DimValueItem{
                         DimValueItemID = "40",
                         DimValueItemName = "40%",
                         ShowIn = true,
                         Hex = "28"
                 }
                ,new DimValueItem{
                         DimValueItemID = "50",
                         DimValueItemName = "50%",
                         ShowIn = true,
                         Hex = "32"
                 }
                ,new DimValueItem{
                         DimValueItemID = "60",
                         DimValueItemName = "60%",
                         ShowIn = true,
                         Hex = "3C"
                 }
                ,new DimValueItem{
                         DimValueItemID = "70",
                         DimValueItemName = "70%",
                         ShowIn = true,
                         Hex = "46"
                 }
                ,new DimValueItem{
                         DimValueItemID = "80",
                         DimValueItemName = "80%",
                         ShowIn = true,
                         Hex = "50"
                 }
                ,new DimValueItem{
                         DimValueItemID = "90",
                         DimValueItemName = "90%",
                         ShowIn = true,
                         Hex = "5A"
                 }
                ,new DimValueItem{
                         DimValueItemID = "100",
                         DimValueItemName = "100%",
                          ShowIn = false,
                          Hex = "66"
                 }
        };

        /// <summary>
        /// Returns the model's own list, not a copy. Changes a caller makes through it show up in
        /// later calls on the same model.
        /// </summary>
        public List<DimValueItem> GetDimValueItems()
        {
            return _DimValueItems;
        }
    }
}
