/*
 * Bindable record for one delay option: an ID, a display name, a length in seconds and a hex
 * string, each set through the inherited SetProperty.
 */
namespace LightbarSetting.Models
{
    public class Delay : BindingLibrary.NotifyPropertyBase
    {
        /// <summary>下拉使用</summary>
        private string _DelayID;
        public string DelayID
        {
            get { return _DelayID; }
            set { SetProperty(ref _DelayID, value); }
        }

        private string _DelayName;
        public string DelayName
        {
            get { return _DelayName; }
            set { SetProperty(ref _DelayName, value); }
        }

        /// <summary>
        /// DelaySec is a double kept apart from DelayName, so the shown text and the stored seconds
        /// are not tied together here.
        /// </summary>
        private double _DelaySec;
        public double DelaySec
        {
            get { return _DelaySec; }
            set { SetProperty(ref _DelaySec, value); }
        }

        private string _Hex;
        public string Hex
        {
            get { return _Hex; }
            set { SetProperty(ref _Hex, value); }
        }
    }
}
