/*
 * Bindable record for one colour play order option, holding an ID and name, a 16-bit quantity, a
 * hex string and a selection flag, each set through the inherited SetProperty.
 */
namespace LightbarSetting.Models
{
    using System;

    public class ColorPlayOrder : BindingLibrary.NotifyPropertyBase
    {
        /// <summary>下拉使用</summary>
        private string _ColorOrderID;
        public string ColorOrderID
        {
            get { return _ColorOrderID; }
            set { SetProperty(ref _ColorOrderID, value); }
        }

        private string _ColorOrderName;
        public string ColorOrderName
        {
            get { return _ColorOrderName; }
            set { SetProperty(ref _ColorOrderName, value); }
        }

        /// <summary>
        /// Qty is Int16, so it holds only -32768 to 32767, and it is 0 on a new instance.
        /// </summary>
        private Int16 _Qty;
        public Int16 Qty
        {
            get { return _Qty; }
            set { SetProperty(ref _Qty, value); }
        }

        private string _Hex;
        public string Hex
        {
            get { return _Hex; }
            set { SetProperty(ref _Hex, value); }
        }

        /// <summary>
        /// SelFlag is false on a new instance until set.
        /// </summary>
        private bool _SelFlag;

        public bool SelFlag
        {
            get { return _SelFlag; }
            set { SetProperty(ref _SelFlag, value); }
        }
    }
}
