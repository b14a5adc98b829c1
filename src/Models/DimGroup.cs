/*
 * Bindable record for one dim group, holding its ID, names, a value string, two show strings, the
 * list of dim value items it offers and the item picked from them; every setter goes through the
 * inherited SetProperty.
 */
namespace LightbarSetting.Models
{
    using System.Collections.ObjectModel;

    public class DimGroup : BindingLibrary.NotifyPropertyBase
    {
        /// <summary>
        /// D1~D5
        /// </summary>
        private string _DimGroupID;

        public string DimGroupID
        {
            get { return _DimGroupID; }
            set { SetProperty(ref _DimGroupID, value); }
        }

        private string _DimGroupName;
        public string DimGroupName
        {
            get { return _DimGroupName; }
            set { SetProperty(ref _DimGroupName, value); }
        }

        /// <summary>
        /// main 
        /// </summary>
        private string _DimGroupSetName;
        public string DimGroupSetName
        {
            get { return _DimGroupSetName; }
            set { SetProperty(ref _DimGroupSetName, value); }
        }

        private string _DimGroupValue;
        public string DimGroupValue
        {
            get { return _DimGroupValue; }
            set { SetProperty(ref _DimGroupValue,value); }
        }

        /// <summary>
        /// ShowInSetting and ShowInDimValue are strings, unlike the bool ShowIn on DimValueItem,
        /// and nothing here limits what text they take.
        /// </summary>
        private string _ShowInSetting;
        public string ShowInSetting
        {
            get { return _ShowInSetting; }
            set { SetProperty(ref _ShowInSetting, value); }
        }

        private string _ShowInDimValue;
        public string ShowInDimValue
        {
            get { return _ShowInDimValue; }
            set { SetProperty(ref _ShowInDimValue, value); }
        }

        /// <summary>
        /// Assigning a new collection goes through SetProperty, while adding or removing items
        /// changes the ObservableCollection itself; the property is null until assigned.
        /// </summary>
        private ObservableCollection<DimValueItem> _DimValueItems;
        public ObservableCollection<DimValueItem> DimValueItems
        {
            get { return _DimValueItems; }
            set { SetProperty(ref _DimValueItems, value); }
        }

        /// <summary>
        /// SelDimValue is not checked to be one of the items in DimValueItems.
        /// </summary>
        private DimValueItem _SelDimValue;
        public DimValueItem SelDimValue
        {
            get { return _SelDimValue; }
            set { SetProperty(ref _SelDimValue, value); }
        }
    }
}
