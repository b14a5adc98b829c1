/*
 * Bindable pair of a lens colour name and its hex string, each set through the inherited
 * SetProperty.
 */
namespace LightbarSetting.Models
{
    public class LensColors : BindingLibrary.NotifyPropertyBase
    {
        private string _LensColor;
        public string LensColor
        {
            get { return _LensColor; }
            set { SetProperty(ref _LensColor, value); }
        }

        private string _Hex;
        public string Hex
        {
            get { return _Hex; }
            set { SetProperty(ref _Hex, value); }
        }
    }
}
