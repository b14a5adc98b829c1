/*
 * Defines the mode-type object and a model that hands out the mode types offered for a product
 * series. GetDefaultTypeData maps a SeriesKey onto one of two fixed lists, each item pairing an
 * enum value with its label.
 */
using BindingLibrary;
using System;
using System.Collections.ObjectModel;

namespace LightbarSetting.Models
{
    /// <summary>
    /// 模式類型物件
    /// </summary>
    public class DefaultType : NotifyPropertyBase
    {
        public enum type
        {
            /// <summary>
            /// None is 0, so it is the default value of _Type on a newly created DefaultType until
            /// Type is assigned.
            /// </summary>
            None = 00,
            CL = 01,
            CE = 02,
            CS = 03,
            CU = 04,
            BE = 05,
            BF = 06,
            BL = 07,
            BD = 08,
            BU = 09,
        }

        private type _Type;
        public type Type
        {
            get { return _Type; }
            // Type is set through the base class's SetProperty, while ShowName below is a plain
            // auto-property.
            set { SetProperty<type>(ref _Type, value); }
        }
        public string ShowName { get; set; }
    }

    /// <summary>
    /// 模式類型Model
    /// </summary>
    internal class DefaultTypeModel
    {
        /// <summary>
        /// 抓取DefaultType資料
        /// </summary>
        /// <param name="seriesKey"></param>
        /// <returns></returns>
        public ObservableCollection<DefaultType> GetDefaultTypeData(SeriesKey seriesKey)
        {
            // Any series key without a case below returns this empty collection.
            ObservableCollection<DefaultType> _DefaultType_System = new ObservableCollection<DefaultType>();
            switch (seriesKey)
            {
                // LRDN_L_PLUS and LRDN share the same list of CL, CE and CS.
                case SeriesKey.LRDN_L_PLUS:
                case SeriesKey.LRDN:
                    // The model's own collection is handed out, not a copy, so callers given this
                    // series all see the same instance and any changes made to it.
                    _DefaultType_System = _L0XXDefaultType;
                    break;
                // This series instead gets BL, BD, BE and BF, listed in that order rather than in
                // enum order.
                case SeriesKey.LRDN_FIT_PLUS:
                    _DefaultType_System = _L017FitDefaultType;
                    break;
            }
            return _DefaultType_System;
        }

        //預設單顆Type內容
        private ObservableCollection<DefaultType> _L0XXDefaultType = new ObservableCollection<DefaultType>()
        {
           new DefaultType(){ Type = DefaultType.type.CL,ShowName = "CL (General SAE)"},
           new DefaultType(){ Type = DefaultType.type.CE,ShowName = "CE (General ECE)"},
           new DefaultType(){ Type = DefaultType.type.CS,ShowName = "CS (General STT)"},
        };

        //預設雙顆Type內容
        private ObservableCollection<DefaultType> _L017FitDefaultType = new ObservableCollection<DefaultType>()
        {
           new DefaultType(){ Type = DefaultType.type.BL,ShowName = "BL (Single-Color SAE)"},
           new DefaultType(){ Type = DefaultType.type.BD,ShowName = "BD (Dual-Color SAE)"},
           new DefaultType(){ Type = DefaultType.type.BE,ShowName = "BE (Single-Color ECE)"},
           new DefaultType(){ Type = DefaultType.type.BF,ShowName = "BF (Dual-Color ECE)"},
        };
    }
}
