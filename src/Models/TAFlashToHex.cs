/*
 * Bindable record tying an LH code and name to a TAArrow value and a hexadecimal display string.
 * Each property is stored in a private field and set through the base class's SetProperty.
 */
using BindingLibrary;

namespace LightbarSetting.Models
{
    public class TAFlashToHex : NotifyPropertyBase
    {
        // LH代號
        private string _LengthID;
        public string LengthID
        {
            get { return _LengthID; }
            set { SetProperty<string>(ref _LengthID, value); }
        }

        // LH名稱
        private string _LHObjName;
        public string LHObjName
        {
            get { return _LHObjName; }
            set { SetProperty<string>(ref _LHObjName, value); }
        }

        // 兩側修正車寬的來源
        private TAArrow _TAArrow;
        /// <summary>
        /// The property shares its type's name, so inside this class the bare name TAArrow can
        /// refer to either the type or this property.
        /// </summary>
        public TAArrow TAArrow
        {
            get { return _TAArrow; }
            set { SetProperty<TAArrow>(ref _TAArrow, value); }
        }

        // 顯示16進制值
        private string _Hex;
        /// <summary>
        /// Hex is a string set independently of the other properties; nothing in this class
        /// computes it from them.
        /// </summary>
        public string Hex
        {
            get { return _Hex; }
            set { SetProperty<string>(ref _Hex, value); }
        }
    }
}
