using System.Collections.ObjectModel;

namespace LightbarSetting.Models
{
    public partial class SeriesModel
    {
        /// <summary>
        /// Length IDs match the ones CableExitModel keys its rows on; LengthName starts with the
        /// two digits of the length.
        /// </summary>
        private static readonly string[] LengthIDs = { "L42", "L48", "L54", "L60", "L66", "L72" };

        /// <summary>
        /// The series in display order, each with its lengths.
        /// </summary>
        public ObservableCollection<Series> GetSeriesData()
        {
            foreach (Series series in _Series)
            {
                if (series.Lengths != null)
                    continue;
                series.Lengths = new ObservableCollection<Lengths>();
                foreach (string lengthID in LengthIDs)
                {
                    series.Lengths.Add(new Lengths { LengthID = lengthID, LengthName = lengthID.Substring(1) + " inch" });
                }
            }
            return _Series;
        }
    }
}
