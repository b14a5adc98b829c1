/*
 * Pins the Step01 choices: exactly LRDN and LRDN FIT PLUS, in that order, each with the same six
 * lengths, while DefaultTypeModel gives each series its own ordered list of types.
 */
using System.Linq;
using LightbarSetting.Models;
using Xunit;

namespace LightbarSetting.Tests
{
    /// <summary>
    /// Step01 offers the series, each with its lengths and types.
    /// </summary>
    [Collection("CommonModel")]
    public class SeriesModelTests
    {
        [Fact]
        public void GetSeriesData_OffersEachSeriesWithLengthsAndTypes()
        {
            var series = new SeriesModel().GetSeriesData();
            Assert.Equal(new[] { SeriesKey.LRDN, SeriesKey.LRDN_FIT_PLUS }, series.Select(x => x.SeriesKey).ToArray());

            foreach (Series item in series)
            {
                Assert.Equal(new[] { "L42", "L48", "L54", "L60", "L66", "L72" }, item.Lengths.Select(x => x.LengthID));
                // Only the first two characters of each name are compared, so the text after the
                // number may vary.
                Assert.Equal(new[] { "42", "48", "54", "60", "66", "72" }, item.Lengths.Select(x => x.LengthName.Substring(0, 2)));
            }

            var types = new DefaultTypeModel();
            // The type lists are compared as arrays, so order counts as well as content.
            Assert.Equal(new[] { DefaultType.type.CL, DefaultType.type.CE, DefaultType.type.CS },
                types.GetDefaultTypeData(SeriesKey.LRDN).Select(x => x.Type).ToArray());
            Assert.Equal(new[] { DefaultType.type.BL, DefaultType.type.BD, DefaultType.type.BE, DefaultType.type.BF },
                types.GetDefaultTypeData(SeriesKey.LRDN_FIT_PLUS).Select(x => x.Type).ToArray());
        }
    }
}
