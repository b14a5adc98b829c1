using System.Collections.ObjectModel;

namespace LightbarSetting.Models
{
    public partial class SeriesModel
    {
        private string LRDNName = "LRDN";
        private string LRDN_FIT_PLUSName = "LRDN FIT PLUS";

        private ObservableCollection<Series>
            _Series = new ObservableCollection<Series>();

        public SeriesModel()
        {
            // Calvidor builds show their own series names; keys and hex codes stay the same, so
            // only the displayed text differs between builds.
            if (CommonModel.CustomVer == Common.SelectedBuild.Company.Calvidor)
            {
                LRDNName = "THDR";
                LRDN_FIT_PLUSName = "THDR FIT PLUS";
            }
            else
            {
                LRDNName = "LRDN";
            }

            // Items are added in display order, LRDN first; each hex code is paired with its key
            // here.
            _Series.Add(new Series
            {
                SeriesKey = SeriesKey.LRDN,
                SeriesName = LRDNName,
                Hex = "17",
            });
            _Series.Add(new Series
            {
                SeriesKey = SeriesKey.LRDN_FIT_PLUS,
                SeriesName = LRDN_FIT_PLUSName,
                Hex = "18",
            });
            
        }

    }
}
