/*
 * Bindable record for one group option with an ID, a name and a hex string, each set through the
 * inherited SetProperty.
 */
namespace LightbarSetting.Models
{
    public class Group :BindingLibrary.NotifyPropertyBase
    {
        private string _GroupID;
        public string GroupID
        {
            get { return _GroupID; }
            set { SetProperty(ref _GroupID, value); } 
        }

        private string _GroupName;
        public string GroupName
        {
            get { return _GroupName; }
            set { SetProperty(ref _GroupName, value); }
        }

        /// <summary>
        /// Hex is stored as given; no format is checked here.
        /// </summary>
        private string _Hex;
        public string Hex
        {
            get { return _Hex; }
            set { SetProperty(ref _Hex, value); }
        }
    }
}
