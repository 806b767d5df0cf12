/*
 * Maps a boolean to the opposite visibility: true hides (Collapsed) and false shows (Visible). Any
 * value that is not a bool also gives Collapsed.
 */
using System;
using System.Windows;
using System.Windows.Data;

namespace JAWS.AboutUI
{
    internal class InverseBooleanToVisibilityConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value is bool)
            {
                var boolValue = (bool)value;

                if (boolValue)
                {
                    return Visibility.Collapsed;
                }
                else
                {
                    return Visibility.Visible;
                }
            }
            else
            {
                return Visibility.Collapsed;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value is Visibility)
            {
                Visibility visibility = (Visibility)value;

                // Only Visible maps back to false; Collapsed and Hidden both give true.
                if (visibility == Visibility.Visible)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
            else
            {
                // Input that is not a Visibility falls back to false.
                return false;
            }
        }
    }
}
