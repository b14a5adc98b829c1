/*
 * Plain holder for one lighthead's display: an object name, WPF font and background brushes, a
 * colour name and a colour quantity, all null until set.
 */
namespace LightbarSetting.Models
{
    using System.Windows.Media;

    /// <summary>
    /// It has no base class and its setters only store the value, raising no change event.
    /// </summary>
    public class LightheadColor
    {
        private string _ObjName = null;
        public string ObjName
        {
            get { return _ObjName; }
            set { _ObjName = value; }
        }

        private Brush _FontColor = null;
        public Brush FontColor
        {
            get { return _FontColor; }
            set { _FontColor = value; }
        }

        private Brush _BgColor = null;
        public Brush BgColor
        {
            get { return _BgColor; }
            set { _BgColor = value; }
        }

        private string _ColorName = null;
        public string ColorName
        {
            get { return _ColorName; }
            set { _ColorName = value; }
        }

        /// <summary>
        /// ColorQuantity is held as a string, so a count is stored as text.
        /// </summary>
        private string _ColorQuantity = null;
        public string ColorQuantity
        {
            get { return _ColorQuantity; }
            set { _ColorQuantity = value; }
        }
    }
}
