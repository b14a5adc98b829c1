/*
 * Extends the stock CheckBox with three extra values held in plain CLR properties, not dependency
 * properties, and with no change notification, so they cannot be binding targets.
 */
using LightbarSetting.Models;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace LightbarSetting.Controls
{
    public class LightCheckBox : CheckBox
    {
        /// <summary>
        /// Starts as an empty string, while LHType and OriginBackground start null until set.
        /// </summary>
        private string _ShortLightGroup = string.Empty;
        private string _LHType;
        private Brush _OriginBackground;

        public string ShortLightGroup
        {
            get
            {
                return _ShortLightGroup;
            }
            set
            {
                _ShortLightGroup = value;
            }
        }

        public string LHType
        {
            get
            {
                return _LHType;
            }
            set
            {
                _LHType = value;
            }
        }

        public Brush OriginBackground
        {
            get
            {
                return _OriginBackground;
            }
            set
            {
                _OriginBackground = value;
            }
        }


    }
}
