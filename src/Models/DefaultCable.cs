/*
 * Holds one cable side, TheLeft as 0 and TheRight as 1, with Cable set through SetProperty and
 * ShowName as plain text.
 */
using BindingLibrary;

namespace LightbarSetting.Models
{
    public class DefaultCable:NotifyPropertyBase
    {
        public enum cable
        {
            TheRight=1 , TheLeft=0 ,
        }

        private cable _Cable;
        public cable Cable
        {
            get { return _Cable; }
            set { SetProperty(ref _Cable, value); }
        }

        public string ShowName { get; set; }
    }
}
