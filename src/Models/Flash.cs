/*
 * Bindable record for one flash pattern: an ID, three name strings, approval and light type
 * strings, a hex string, a TAArrow and a FlashType value, a hide flag, a sort number and a power
 * value, each written through the inherited SetProperty.
 */
namespace LightbarSetting.Models
{
    public class Flash : BindingLibrary.NotifyPropertyBase
    {
        private string _FlashID;
        public string FlashID
        {
            get { return _FlashID; }
            set { SetProperty(ref _FlashID, value); }
        }

        private string _FlashEngName;
        public string FlashEngName
        {
            get { return _FlashEngName; }
            set { SetProperty(ref _FlashEngName, value); }
        }

        private string _FlashChtName;
        public string FlashChtName
        {
            get { return _FlashChtName; }
            set { SetProperty(ref _FlashChtName, value); }
        }

        private string _FlashAbbrName;
        public string FlashAbbrName
        {
            get { return _FlashAbbrName; }
            set { SetProperty(ref _FlashAbbrName, value); }
        }

        private string _Approval;
        public string Approval
        {
            get { return _Approval; }
            set { SetProperty(ref _Approval, value); }
        }

        private string _LightType;
        public string LightType
        {
            get { return _LightType; }
            set { SetProperty(ref _LightType, value); }
        }

        private string _Hex;
        public string Hex
        {
            get { return _Hex; }
            set { SetProperty(ref _Hex, value); }
        }

        /// <summary>
        /// The property and its type share the name TAArrow, so inside this class the name resolves
        /// to either one by context; the same holds for FlashType below.
        /// </summary>
        private TAArrow _TAArrow;
        public TAArrow TAArrow
        {
            get { return _TAArrow; }
            set { SetProperty(ref _TAArrow, value); }
        }

        private FlashType _FlashType;

        public FlashType FlashType
        {
            get { return _FlashType; }
            set { SetProperty(ref _FlashType, value); }
        }

        /// <summary>
        /// IsHide starts false and Sort starts 0 on a new instance.
        /// </summary>
        private bool _IsHide;

        public bool IsHide
        {
            get { return _IsHide; }
            set { SetProperty(ref _IsHide, value); }
        }

        private int _Sort;

        public int Sort
        {
            get { return _Sort; }
            set { SetProperty(ref _Sort, value); }
        }

        /// <summary>
        /// Power is a double with no range check here; its backing field is spelled _power, so code
        /// reaching the field directly must use that casing.
        /// </summary>
        private double _power;

        public double Power
        {
            get { return _power; }
            set { SetProperty(ref _power, value); }
        }
    }
}
