/*
 * Bindable input set option: an ID, a name and a hex string, each set through the inherited
 * SetProperty.
 */
namespace LightbarSetting.Models
{
    public class InputSet : BindingLibrary.NotifyPropertyBase
    {
        /// <summary>
        /// WireModel.GetWires builds a single instance with ID "0" and name "Action" and shares it
        /// across every wire.
        /// </summary>
        private string _InputSetID;
        public string InputSetID
        {
            get { return _InputSetID; }
            set { SetProperty(ref _InputSetID,value); }
        }

        private string _InputSetName;
        public string InputSetName
        {
            get { return _InputSetName; }
            set { SetProperty(ref _InputSetName, value); }
        }

        private string _Hex;
        public string Hex
        {
            get { return _Hex; }
            set { SetProperty(ref _Hex, value); }
        }
    }
}
