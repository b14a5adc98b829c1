/*
 * Bindable record of one PatternCodeSet entry: ID and sequence, name, hex and pattern code
 * strings, a colour count, three colour strings and two display values. Every setter writes
 * through SetProperty and passes its own name.
 */
using BindingLibrary;

namespace LightbarSetting.Models
{
    public class PatternCodeSet : NotifyPropertyBase
    {
        #region Fields
        private string _ID;
        private int _Seq;
        private string _Name;
        private string _Hex;
        private string _PatternCode;
        /// <summary>
        /// ColorCount is a short, so an int count must be cast to assign it, and values above 32767
        /// don't fit.
        /// </summary>
        private short _ColorCount;
        /// <summary>
        /// Colours are held as strings here, unlike the Brush values in LightheadStruct; nothing
        /// here parses or checks them.
        /// </summary>
        private string _BgColor;
        private string _StrColor;
        private string _FontColor;
        /// <summary>
        /// ShowInStep02 is a string while Enable is a bool; ShowInStep02 starts null and Enable
        /// starts false.
        /// </summary>
        private string _ShowInStep02;
        private bool _Enable;
        #endregion 

        #region Properties
        public string ID
        {
            get { return this._ID; }
            set { SetProperty(ref this._ID, value, "ID"); }
        }
        /// <summary>
        /// Seq starts at 0; no ordering or uniqueness is enforced.
        /// </summary>
        public int Seq
        {
            get { return this._Seq; }
            set { SetProperty(ref this._Seq, value, "Seq"); }
        }
        public string Name
        {
            get { return this._Name; }
            set { SetProperty(ref this._Name, value, "Name"); }

        }
        public string Hex
        {
            get { return this._Hex; }
            set { SetProperty(ref this._Hex, value, "Hex"); }
        }
        public string PatternCode
        {
            get { return this._PatternCode; }
            set { SetProperty(ref this._PatternCode, value, "PatternCode"); }
        }
        public short ColorCount
        {
            get { return this._ColorCount; }
            set { SetProperty(ref this._ColorCount, value, "ColorCount"); }
        }
        public string BgColor
        {
            get { return this._BgColor; }
            set { SetProperty(ref this._BgColor, value, "BgColor"); }
        }
        public string StrColor
        {
            get { return this._StrColor; }
            set { SetProperty(ref this._StrColor, value, "StrColor"); }
        }
        public string FontColor
        {
            get { return this._FontColor; }
            set { SetProperty(ref this._FontColor, value, "FontColor"); }
        }
        public string ShowInStep02
        {
            get { return this._ShowInStep02; }
            set { SetProperty(ref this._ShowInStep02, value, "ShowInStep02"); }
        }
        public bool Enable
        {
            get { return this._Enable; }
            set { SetProperty(ref this._Enable, value, "Enable"); }
        }
        #endregion
    }
}
