/*
 * Bindable record for one length option, with an ID, a name, a hex string and a list of
 * LightheadStruct entries, each set through the inherited SetProperty.
 */
namespace LightbarSetting.Models
{
    using System.Collections.Generic;

    public class Lengths : BindingLibrary.NotifyPropertyBase
    {
        /// <summary>
        /// Only use binding combobox
        /// </summary>
        private string _LengthID;
        public string LengthID
        {
            get { return _LengthID; }
            set { SetProperty(ref _LengthID, value); }
        }

        private string _LengthName;
        public string LengthName
        {
            get { return _LengthName; }
            set { SetProperty(ref _LengthName, value); }
        }

        /// <summary>
        /// Being a List rather than an ObservableCollection, adding or removing entries raises no
        /// event; only assigning a new list passes through SetProperty.
        /// </summary>
        private List<LightheadStruct> _LightheadStructList;
        /// <summary>
        /// Count 要和Lighthaed Struct 一致
        /// </summary>
        public List<LightheadStruct> LightheadStructList
        {
            get { return _LightheadStructList; }
            set { SetProperty(ref _LightheadStructList, value); }
        }

        private string _Hex;
        public string Hex
        {
            get { return _Hex; }
            set { SetProperty(ref _Hex, value); }
        }
    }
}
