using System.Linq;
using LightbarSetting.Common;
using LightbarSetting.Models;
using Xunit;

namespace LightbarSetting.Tests
{
    /// <summary>
    /// Colour order names under the Velvezo build. CommonModel.CustomVer is static, so tests
    /// that set it share one collection and do not run in parallel.
    /// </summary>
    [Collection("CommonModel")]
    public class ColorPlayOrderModelTests
    {
        [Fact]
        public void GetColorPlayOrderData_VelvezoSpellsColour()
        {
            try
            {
                CommonModel.CustomVer = SelectedBuild.Company.Velvezo;
                var orders = new ColorPlayOrderModel().GetColorPlayOrderData();
                Assert.Equal(new[] { "Colour 1", "Colour 1/2", "Colour 1/3", "Colour 1/2/3" },
                    orders.Take(4).Select(o => o.ColorOrderName));
                Assert.All(orders, o => Assert.StartsWith("Colour ", o.ColorOrderName));

                CommonModel.CustomVer = SelectedBuild.Company.Standard;
                Assert.Equal("Color 1", new ColorPlayOrderModel().GetColorPlayOrderData()[0].ColorOrderName);
            }
            finally
            {
                CommonModel.CustomVer = SelectedBuild.Company.Standard;
            }
        }
    }
}
