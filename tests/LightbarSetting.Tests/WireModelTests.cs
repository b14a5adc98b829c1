/*
 * Checks WireModel layouts. For FIT PLUS BL it checks the display order by Sort, the WireSeq of
 * each wire in list order, that W9 alone is unavailable as an input, and that every wire shares
 * one input set list with a single entry. For LRDN CS it checks the display order by Sort.
 */
using System.Linq;
using LightbarSetting.Models;
using Xunit;

namespace LightbarSetting.Tests
{
    /// <summary>
    /// The wires of the chosen bar.
    /// </summary>
    public class WireModelTests
    {
        [Fact]
        public void GetWires_FitPlusLayoutAndCsOrder()
        {
            var fitPlus = new WireModel().GetWires(SeriesKey.LRDN_FIT_PLUS, DefaultType.type.BL);
            Assert.Equal(new[] { "Light Sensor", "Wire 1", "Wire 2", "Wire 3", "Wire 4", "Wire 5", "Wire 6",
                "Wire 7", "Wire 8", "VWire 9" }, fitPlus.OrderBy(w => w.Sort).Select(w => w.WireName));
            // WireSeq values are read in list order, not Sort order.
            Assert.Equal(new[] { 1, 8, 9, 10, 3, 6, 7, 2, 4, 5 }, fitPlus.Select(w => w.WireSeq));
            Assert.Equal(new[] { "W9" }, fitPlus.Where(w => !w.EnableInInputWires).Select(w => w.WireID));
            // Assert.Same needs the very same list instance, so a change to it through one wire
            // shows on all.
            Assert.All(fitPlus, w => Assert.Same(fitPlus[0].InputSetData, w.InputSetData));
            Assert.Equal("01", fitPlus[0].InputSetData.Single().Hex);

            var cs = new WireModel().GetWires(SeriesKey.LRDN, DefaultType.type.CS);
            Assert.Equal(new[] { "Light Sensor", "Wire 15", "Wire 16", "Wire 3", "Wire 2", "Wire 1", "Wire 9",
                "Wire 10", "Wire 6", "Wire 5", "Wire 8", "Wire 7", "Wire 11", "Wire 12", "Wire 13", "Wire 14",
                "Wire 4", "VWire 17" }, cs.OrderBy(w => w.Sort).Select(w => w.WireName));
        }
    }
}
