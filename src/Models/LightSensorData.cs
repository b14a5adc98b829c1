/*
 * Bindable pair of a light sensor ID and its value, both strings set through the inherited
 * SetProperty, so a numeric reading is held as text.
 */
namespace LightbarSetting.Models
{
    public class LightSensorData : BindingLibrary.NotifyPropertyBase
    {
        private string _LightSensorID;
        public string LightSensorID
        {
            get { return _LightSensorID; }
            set { SetProperty(ref _LightSensorID, value); }
        }

        private string _LightSensorValue;
        public string LightSensorValue
        {
            get { return _LightSensorValue; }
            set { SetProperty(ref _LightSensorValue, value); }
        }
    }
}
