/*
 * Supplies the table of colour play orders and can rename its entries for one custom build before
 * returning it. GetColorPlayOrderData checks CommonModel.CustomVer on each call. For the matching
 * build it rewrites each entry's ColorOrderName by swapping one resource string for another, while
 * other builds get the names untouched. The collection returned is the field itself, shared by all
 * callers of the instance.
 */
using System;
using System.Windows;
using LightbarSetting;
using LightbarSetting.Common;
using LightbarSetting.Properties;
using System.Collections.ObjectModel;
using System.Windows.Media;

namespace LightbarSetting.Models
{
    public class ColorPlayOrderModel
    {
        /// <summary>
        /// 色彩顯示順序資料
        /// </summary>
        private ObservableCollection<ColorPlayOrder> _ColorPlayOrder = new ObservableCollection<ColorPlayOrder> { 
           new ColorPlayOrder { ColorOrderID = "1",ColorOrderName = "Color 1", Qty =1, Hex ="01"}, 
           new ColorPlayOrder { ColorOrderID = "4",ColorOrderName = "Color 1/2", Qty =2, Hex="04"}, 
           new ColorPlayOrder { ColorOrderID = "5",ColorOrderName = "Color 1/3", Qty =3, Hex="05"},
           new ColorPlayOrder { ColorOrderID = "10",ColorOrderName = "Color 1/2/3", Qty =3, Hex="0A"},
           
           new ColorPlayOrder { ColorOrderID = "2",ColorOrderName = "Color 2", Qty =2, Hex="02"}, 
           new ColorPlayOrder { ColorOrderID = "6",ColorOrderName = "Color 2/1", Qty =2, Hex="06"}, 
           new ColorPlayOrder { ColorOrderID = "7",ColorOrderName = "Color 2/3", Qty =3, Hex="07"},
           new ColorPlayOrder { ColorOrderID = "11",ColorOrderName = "Color 2/1/3", Qty =3, Hex="0B"},
           
           new ColorPlayOrder { ColorOrderID = "3",ColorOrderName = "Color 3", Qty =3, Hex="03"},
           new ColorPlayOrder { ColorOrderID = "8",ColorOrderName = "Color 3/1", Qty =3, Hex="08"},
           new ColorPlayOrder { ColorOrderID = "9",ColorOrderName = "Color 3/2", Qty =3, Hex="09"}          
        };

        /// <summary>
        /// Renames entries in place on the shared collection, so the Velvezo spelling persists in
        /// every later result from this instance.
        /// </summary>
        public ObservableCollection<ColorPlayOrder> GetColorPlayOrderData()
        {
            switch (CommonModel.CustomVer)
            {
                case SelectedBuild.Company.Velvezo:
                    foreach (var element in _ColorPlayOrder)
                    {
                        // Replace returns a new string, so the result has to be assigned back to
                        // the element for the rename to take effect.
                        element.ColorOrderName = element.ColorOrderName.Replace(Resources.Eng_Colour, Resources.American_Color);
                    }
                    break;
                default:
                    break;
            }
            return _ColorPlayOrder;
        }
    }
}
