/*
 * Bindable model of a series: a SeriesKey, a name, a hex string and a collection of Lengths, each
 * set through SetProperty.
 */
using System.Collections.ObjectModel;

using BindingLibrary;

namespace LightbarSetting.Models
{
    public class Series : NotifyPropertyBase
    {
        #region Fields
        private SeriesKey _SeriesKey;
        private string _SeriesName;
        /// <summary>
        /// Starts null, so a collection must be assigned before items can be added.
        /// </summary>
        private ObservableCollection<Lengths> _Lengths;
        private string _Hex;
        #endregion
        #region Properties
        public SeriesKey SeriesKey
        {
            get { return this._SeriesKey; }
            set { SetProperty(ref this._SeriesKey, value, "SeriesKey"); }
        }
        public string SeriesName
        {
            get { return this._SeriesName; }
            set { SetProperty(ref this._SeriesName, value, "SeriesName"); }
        }
        public ObservableCollection<Lengths> Lengths
        {
            get { return this._Lengths; }
            // Only replacing the whole collection passes through this setter; adding or removing
            // items raises the collection's own CollectionChanged instead.
            set { SetProperty(ref this._Lengths, value, "Lengths"); }
        }
        public string Hex
        {
            get { return this._Hex; }
            set { SetProperty(ref this._Hex, value, "Hex"); }
        }
        #endregion
    }
}
