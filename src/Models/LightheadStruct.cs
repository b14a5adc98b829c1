/*
 * Plain data holder for one LightheadStruct entry: identity and sequence, type and style strings,
 * split flags, two coordinate pairs, brushes and a colour name, plus LightScore, ShortLightGroup
 * and a LightClass. Despite the name it is a class, so every holder of a reference sees the same
 * object. None of its properties raises change notification. No setter validates a value or links
 * it to another, so callers must keep related values consistent themselves.
 */
using System;
using System.Windows.Media;

namespace LightbarSetting.Models
{
    public class LightheadStruct
    {    
        #region Fields
        private string _LHID;
        private int _LHSeq;
        private string _LHType;
        /// <summary>
        /// ColorQty starts at 1 rather than 0, and nothing ties it to ColorName or the brushes.
        /// </summary>
        private int _ColorQty = 1;
        /// <summary>
        /// OriginalIsEnabledSplit is not updated when IsEnabledSplit changes; the two flags are
        /// stored independently, and so is IsSplit.
        /// </summary>
        private bool _OriginalIsEnabledSplit;
        private bool _IsEnabledSplit;
        private bool _IsSplit;
        /// <summary>
        /// IsDisplay starts true, while the other flags start false.
        /// </summary>
        private bool _IsDisplay = true;
        private string _LHStyle;
        /// <summary>
        /// LocX/LocY and LblLocX/LblLocY are separate pairs, so setting one pair leaves the other
        /// unchanged.
        /// </summary>
        private double _LocX;
        private double _LocY;
        /// <summary>
        /// Brushes are stored by reference, so a shared, unfrozen Brush that is changed elsewhere
        /// changes here too.
        /// </summary>
        private Brush _FontColor;
        private Brush _BgColor;
        private string _ColorName;
        /// <summary>
        /// Same default of 1 as LightheadActionSet.LightScore.
        /// </summary>
        private Double _LightScore = 1;
        private string _ShortLightGroup = string.Empty;
        private double _LblLocX;
        private double _LblLocY;
        private string _ActStyle;
        private string _ColorLblStyle;
        private string _OVActStyle;
        /// <summary>
        /// LightClass holds its type's default until assigned.
        /// </summary>
        private LightClass _LightClass;
        #endregion

        #region Properties
        /// <summary>
        /// Properties return and assign their fields directly, with no checks, so null or
        /// out-of-range values pass through unchanged.
        /// </summary>
        public string LHID
        {
            get
            {
                return _LHID;
            }
            set
            {
                _LHID = value;
            }
        }
        /// <summary>
        /// LHSeq is an int that starts at 0; no uniqueness among instances is enforced here.
        /// </summary>
        public int LHSeq
        {
            get
            {
                return _LHSeq;
            }
            set
            {
                _LHSeq = value;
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
        public bool OriginalIsEnabledSplit
        {
            get
            {
                return _OriginalIsEnabledSplit;
            }
            set
            {
                _OriginalIsEnabledSplit = value;
            }
        }
        public bool IsEnabledSplit
        {
            get
            {
                return _IsEnabledSplit;
            }
            set
            {
                _IsEnabledSplit = value;
            }
        }
        public bool IsSplit
        {
            get
            {
                return _IsSplit;
            }
            set
            {
                _IsSplit = value;
            }
        }
        public string LHStyle
        {
            get
            {
                return _LHStyle;
            }
            set
            {
                _LHStyle = value;
            }
        }
        public double LocX
        {
            get
            {
                return _LocX;
            }
            set
            {
                _LocX = value;
            }
        }
        public double LocY
        {
            get
            {
                return _LocY;
            }
            set
            {
                _LocY = value;
            }
        }
        /// <summary>
        /// FontColor and BgColor start null, so anything reading them before assignment gets no
        /// brush.
        /// </summary>
        public Brush FontColor
        {
            get
            {
                return _FontColor;
            }
            set
            {
                _FontColor = value;
            }
        }
        public Brush BgColor
        {
            get
            {
                return _BgColor;
            }
            set
            {
                _BgColor = value;
            }
        }
        /// <summary>
        /// ColorName is free text and is not derived from BgColor or FontColor.
        /// </summary>
        public string ColorName
        {
            get
            {
                return _ColorName;
            }
            set
            {
                _ColorName = value;
            }
        }
        /// <summary>
        /// Any int is accepted here, including 0 or a negative count, and it overrides the default
        /// of 1.
        /// </summary>
        public int ColorQty
        {
            get
            {
                return _ColorQty;
            }
            set
            {
                _ColorQty = value;
            }
        }
        public double LblLocX
        {
            get
            {
                return _LblLocX;
            }
            set
            {
                _LblLocX = value;
            }
        }
        public double LblLocY
        {
            get
            {
                return _LblLocY;
            }
            set
            {
                _LblLocY = value;
            }
        }
        public string ActStyle
        {
            get
            {
                return _ActStyle;
            }
            set
            {
                _ActStyle = value;
            }
        }
        public string ColorLblStyle
        {
            get
            {
                return _ColorLblStyle;
            }
            set
            {
                _ColorLblStyle = value;
            }
        }
        public string OVActStyle
        {
            get
            {
                return _OVActStyle;
            }
            set
            {
                _OVActStyle = value;
            }
        }
        public bool IsDisplay
        {
            get
            {
                return _IsDisplay;
            }
            set
            {
                _IsDisplay = value;
            }
        }
        /// <summary>
        /// Exposed as double while the field is declared Double; both name the same System.Double
        /// type.
        /// </summary>
        public double LightScore
        {
            get
            {
                return _LightScore;
            }
            set
            {
                _LightScore = value;
            }
        }
        /// <summary>
        /// Assigning null here replaces the empty-string default with null.
        /// </summary>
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
        public LightClass LightClass
        {
            get
            {
                return _LightClass;
            }
            set
            {
                _LightClass = value;
            }
        }
        #endregion
    }
}
