/*
 * Plain data holders: a named pattern with an observable list of light entries, each holding a
 * name, sort and offset as strings.
 */
using System.Collections.ObjectModel;

namespace LightbarSetting.Models
{
    internal class LifePattern
    {
        public string LifePatternName { get; set; }

        public ObservableCollection<LifePatternLightSort> LHData { get; set; }
    }
    internal class LifePatternLightSort
    {
        public string LHName { get; set; }

        public string LHSort { get; set; }
        public string OffSet { get; set; }
    }
}
