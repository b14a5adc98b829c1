/*
 * Bindable record for one brightness item, with an ID, a name, a bool flag and a hex string set
 * through the inherited SetProperty; DimGroup holds these in DimValueItems and one as SelDimValue.
 */
namespace LightbarSetting.Models
{
    using BindingLibrary;

    /// <summary>
    /// 亮暗度的項目
    /// </summary>
    public class DimValueItem :BindingLibrary.NotifyPropertyBase
    {
        private string _DimValueItemID;
        public string DimValueItemID
        {
            get { return _DimValueItemID; }
            set { SetProperty(ref _DimValueItemID, value); }
        }

        private string _DimValueItemName;
        public string DimValueItemName
        {
            get { return _DimValueItemName; }
            set { SetProperty(ref _DimValueItemName, value); }
        }

        /// <summary>
        /// ShowIn is false on a new instance until set.
        /// </summary>
        private bool _ShowIn;
        public bool ShowIn
        {
            get { return _ShowIn; }
            set { SetProperty(ref _ShowIn, value); }
        }

        private string _Hex;
        public string Hex
        {
            get { return _Hex; }
            set { SetProperty(ref _Hex, value); }
        }
    }
}
