/*
 * Bindable record for one ambient light choice: an ID, a display name, a hex string, a WPF
 * visibility for its list item, and the lens hex and colour last used with it, each setter passing
 * its backing field by reference to the inherited SetProperty.
 */
namespace LightbarSetting.Models
{
    public class AmbientLight : BindingLibrary.NotifyPropertyBase
    {
        private string _AmbientLightID;

        public string AmbientLightID
        {
            get { return _AmbientLightID; }
            set { SetProperty(ref _AmbientLightID, value); }
        }

        private string _AmbientLightName;
        public string AmbientLightName
        {
            get { return _AmbientLightName; }
            set { SetProperty(ref _AmbientLightName, value); }
        }

        private string _Hex;
        public string Hex
        {
            get { return _Hex; }
            set { SetProperty(ref _Hex, value); }
        }

        /// <summary>
        /// An unset ItemVis holds the enum default, Visibility.Visible, so the item shows until it
        /// is set to Hidden or Collapsed.
        /// </summary>
        private System.Windows.Visibility _ItemVis;
        public System.Windows.Visibility ItemVis
        {
            get { return _ItemVis; }
            set { SetProperty(ref _ItemVis, value); }
        }

        private string _LensHex;
        /// <summary>
        /// last used lens
        /// </summary>
        public string LensHex
        {
            get { return _LensHex; }
            set { SetProperty(ref _LensHex, value); }
        }

        private string _LensColour;
        /// <summary>
        /// last used lens
        /// </summary>
        public string LensColour
        {
            get { return _LensColour; }
            set { SetProperty(ref _LensColour, value); }
        }
    }
}
