/*
 * Snaps a number to the nearest multiple of 50 in both binding directions and returns a double.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace LightbarSetting.Converter
{
    public class DelayDoubleToIntChangeConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return ChangeConvert(value);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            double doubleValue;
            if (Double.TryParse(value.ToString(), out doubleValue))
            {
                return ChangeConvert(doubleValue);
            }
            else
            {
                // Text that won't parse as a number yields 0 instead of an error.
                return (double)0;
            }
        }

        public double ChangeConvert(object value)
        {
            // Divides by 50, rounds halves away from zero and scales back: 125 gives 150, 124
            // gives 100 and -25 gives -50.
            return Math.Round((System.Convert.ToDouble(value)) /50d, 0, MidpointRounding.AwayFromZero) * 50;
        }
    }


}
