/*
 * Carries three strings, WireX, WireY and IsEnable, as auto-properties.
 */
namespace LightbarSetting.Models
{
    public class VirtualWire : BindingLibrary.NotifyPropertyBase
    {
        public string WireX { get; set; }
        public string WireY { get; set; }
        public string IsEnable { get; set; }
    }
}
