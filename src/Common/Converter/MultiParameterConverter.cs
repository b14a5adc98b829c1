using System;
using System.Globalization;
using System.Windows.Data;

namespace LightbarSetting.Common.Converter
{
    /// <summary>
    /// Packs the bound values into one object[] so a command gets them as its single parameter.
    /// </summary>
    public class MultiParameterConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            // A copy, because the binding may reuse the array it passes in.
            return values.Clone();
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
