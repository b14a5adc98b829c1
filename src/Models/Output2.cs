/*
 * Bindable record of an Output2 entry with an ID, a name and a hex string, each setter passing its
 * own name to SetProperty.
 */
using BindingLibrary;

namespace LightbarSetting.Models
{
    public class Output2 : NotifyPropertyBase
    {
        #region Fields
        private string _Output2ID;
        private string _Output2Name;
        /// <summary>
        /// Hex is plain text; no format or length is checked here.
        /// </summary>
        private string _Hex;
        #endregion
        #region Properties
        public string Output2ID
        {
            get { return this._Output2ID; }
            set { SetProperty(ref this._Output2ID, value, "Output2ID"); }
        }
        public string Output2Name
        {
            get { return this._Output2Name; }
            set { SetProperty(ref this._Output2Name, value, "Output2Name"); }
        }
        public string Hex
        {
            get { return this._Hex; }
            set { SetProperty(ref this._Hex, value, "Hex"); }
        }
        #endregion
    }
}
