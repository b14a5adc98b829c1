/*
 * Checks that DeepClone gives a LightheadActionSet with its own nested Flash, so edits made to the
 * original after cloning do not reach the copy.
 */
using LightbarSetting.Common;
using LightbarSetting.Models;
using Xunit;

namespace LightbarSetting.Tests
{
    public class ObjectExtensionsTests
    {
        /// <summary>
        /// Each ticked head stores its own copy of the action set the head commands build.
        /// </summary>
        [Fact]
        public void DeepClone_CopiesHeadActionSetApart()
        {
            var set = new LightheadActionSet
            {
                LHObjName = "lblActLightFront01",
                LHFlash = new FlashModel().GetLHFlashData()[0],
                LHGroup = new GroupModel().GetPhaseGroups()[0],
                LHDelay = "0",
            };

            var copy = set.DeepClone();
            set.LHObjName = "lblActLightFront02";
            // Changing the nested Flash tests that the copy goes deep, not just a member-by-member
            // copy.
            set.LHFlash.Hex = "7F";

            Assert.Equal("lblActLightFront01", copy.LHObjName);
            Assert.NotEqual("7F", copy.LHFlash.Hex);
            // A TAArrow that was never set stays None in the copy.
            Assert.Equal(TAArrow.None, copy.TAArrow);
        }
    }
}
