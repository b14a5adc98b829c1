using System.Linq;
using LightbarSetting.Common;
using LightbarSetting.Models;
using Xunit;

namespace LightbarSetting.Tests
{
    public class ObjectExtensionsTests
    {
        [Fact]
        public void DeepClone_CopiesWireWithItsHeads()
        {
            var wire = new WireModel().GetWires(SeriesKey.LRDN, DefaultType.type.CL).First(w => w.WireID == "W1");
            wire.LightheadActionSetData.Add(new LightheadActionSet
            {
                LHObjName = "lblActLightFront01",
                LHFlash = new FlashModel().GetTAFlashData()[0],
                TAArrow = TAArrow.Left,
                LHDelay = "45",
            });

            var copy = wire.DeepClone();
            copy.LightheadActionSetData[0].LHFlash.Hex = "02";

            Assert.Equal(new object[] { "W1", 10, "Wire 1" }, new object[] { copy.WireID, copy.WireSeq, copy.WireName });
            Assert.Equal("lblActLightFront01", copy.LightheadActionSetData.Single().LHObjName);
            Assert.Equal(TAArrow.Left, copy.LightheadActionSetData[0].LHFlash.TAArrow);
            Assert.Equal("01", wire.LightheadActionSetData[0].LHFlash.Hex);
            Assert.Equal("01", copy.InputSetData.Single().Hex);
        }
    }
}
