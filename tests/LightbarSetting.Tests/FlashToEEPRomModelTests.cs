/*
 * Builds two wires by hand from the model tables and checks what
 * FlashToEEPRomModel.UIDataTransformEEPRom derives from them. At wire level that is priority, dim,
 * bar and TA patterns and TA head count. For each head it is status, pattern, phase, delay, colour
 * and TA data. Head makes an action set with only a name and a flash; the test sets other fields
 * where it needs them.
 */
using System.Linq;
using LightbarSetting.Models;
using Xunit;

namespace LightbarSetting.Tests
{
    /// <summary>
    /// The burn data of a wire, built from its heads.
    /// </summary>
    public class FlashToEEPRomModelTests
    {
        private static LightheadActionSet Head(string name, Flash flash)
        {
            return new LightheadActionSet { LHObjName = name, LHFlash = flash };
        }

        [Fact]
        public void UIDataTransformEEPRom_BuildsWireAndHeadValues()
        {
            var flashes = new FlashModel();
            var wires = new WireModel().GetWires(SeriesKey.LRDN, DefaultType.type.CL);
            var dimGroups = new DimGroupModel().GetDimGroupData();
            // Picks the first TA flash pointing left and the first pointing to the centre.
            var taLeft = flashes.GetTAFlashData().First(f => f.TAArrow == TAArrow.Left);
            var taCenter = flashes.GetTAFlashData().First(f => f.TAArrow == TAArrow.Center);

            // W1: a flash head with group, delay and colour order, two Pulse heads, four rear TA
            // heads pointing left; no dim value selected.
            var w1 = wires.First(w => w.WireID == "W1");
            // With no dim value selected, the expected Dim is 102; W2's 40% selection gives 40.
            w1.DimGroupSet = dimGroups[0];
            var front01 = Head("lblActLightFront01", flashes.GetLHFlashData().First(f => f.FlashID == "05"));
            front01.LHGroup = new GroupModel().GetPhaseGroups().First(g => g.GroupID == "5");
            front01.LHDelay = "45";
            front01.ColorPlayOrder = new ColorPlayOrderModel().GetColorPlayOrderData().First(c => c.ColorOrderID == "4");
            w1.LightheadActionSetData.Add(front01);
            w1.LightheadActionSetData.Add(Head("lblActLightFront02", flashes.GetPulseFlashData()[0]));
            w1.LightheadActionSetData.Add(Head("lblActLightFront03", flashes.GetPulseFlashData()[1]));
            for (int i = 1; i <= 4; i++)
                w1.LightheadActionSetData.Add(Head("lblActLightRear0" + i, taLeft));

            // W2: four front TA heads pointing to the centre, and a corner head on TA, which has no
            // TA run and is turned off; dim value 40%.
            var w2 = wires.First(w => w.WireID == "W2");
            w2.DimGroupSet = dimGroups[2];
            w2.DimGroupSet.SelDimValue = new DimValueItemModel().GetDimValueItems().First(d => d.DimValueItemID == "40");
            for (int i = 1; i <= 4; i++)
                w2.LightheadActionSetData.Add(Head("lblActLightFront0" + i, taCenter));
            w2.LightheadActionSetData.Add(Head("lblActLightCorner01", taCenter));

            var e1 = new FlashToEEPRomModel(w1).UIDataTransformEEPRom();
            Assert.Equal(new object[] { "W1", 10, 102, 0x97, 0x01, 4 },
                new object[] { e1.WireID, e1.Priority, e1.Dim, e1.BarPattern, e1.TAPattern, e1.TANum });
            var f1 = e1.LHList[0];
            // Group "5" becomes phase 4, delay "45" becomes 4, and colour order "4" becomes 4.
            Assert.Equal(new[] { (int)FlashType.Flash, 0x05, 4, 4, 4 },
                new[] { f1.LHStatus, f1.FlashPattern, f1.Phase, f1.Delay, f1.Color });
            // LHList keeps the order in which the heads were added.
            Assert.Equal(new[] { "lblActLightFront01", "lblActLightFront02", "lblActLightFront03",
                "lblActLightRear01", "lblActLightRear02", "lblActLightRear03", "lblActLightRear04" },
                e1.LHList.Select(h => h.Name));
            Assert.Equal(new[] { 0x97, 0x98 }, e1.LHList.Skip(1).Take(2).Select(h => h.FlashPattern));
            Assert.All(e1.LHList.Skip(3), h => Assert.Equal((int)FlashType.TA, h.LHStatus));
            // TA heads carry no flash pattern; their run is in TAData.
            Assert.All(e1.LHList.Skip(3), h => Assert.Equal(0, h.FlashPattern));
            // A left arrow spread over four heads gives 10, 9, 8, 7.
            Assert.Equal(new[] { 10, 9, 8, 7 }, e1.LHList.Skip(3).Select(h => h.TAData));

            var e2 = new FlashToEEPRomModel(w2).UIDataTransformEEPRom();
            // W2 has no bar pattern, so it is 0, and TANum stays 4 without the corner head.
            Assert.Equal(new object[] { 9, 40, 0, 0x17, 4 },
                new object[] { e2.Priority, e2.Dim, e2.BarPattern, e2.TAPattern, e2.TANum });
            // A centre arrow gives 10, 9, 9, 10; the corner head gets 0 and status 0.
            Assert.Equal(new[] { 10, 9, 9, 10, 0 }, e2.LHList.Select(h => h.TAData));
            Assert.Equal(0, e2.LHList[4].LHStatus);
        }
    }
}
