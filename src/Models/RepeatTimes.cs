/*
 * Bindable pair of a repeat count and a hex string, both set through SetProperty. Times starts at
 * 0 and Hex at null, and nothing keeps the two in agreement.
 */
using BindingLibrary;

namespace LightbarSetting.Models
{
    public class RepeatTimes : NotifyPropertyBase
    {
        #region Fields
        private int _Times;
        private string _Hex;
        #endregion
        #region Properties
        public int Times
        {
            get { return this._Times; }
            set { SetProperty(ref this._Times, value, "Times"); }
        }
        public string Hex
        {
            get { return this._Hex; }
            set { SetProperty(ref this._Hex, value, "Hex"); }
        }
        #endregion
    }
}
