/*
 * One-way WPF value converter that picks a localized caption from the type of the bound element's
 * DataContext. Loop, SKU and panel property view models each get their own caption. A value that
 * is null or not a FrameworkElement, or any other DataContext, falls back to the generic
 * Properties caption.
 */
using LC3.Globalization.Resources;
using LC3.UIControls.ViewModels;
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace LC3.UIControls.Converters
{
    public class ContentToCaptionConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var element = value as FrameworkElement;
            if (element == null)
            {
                return TextResources.Properties;
            }

            switch (element.DataContext)
            {
                case LoopPropertiesViewModel _:
                    return TextResources.LoopProperties;
                case SkuPropertiesViewModel _:
                    return TextResources.DeviceProperties;
                case PanelPropertiesViewModel _:
                    return TextResources.PanelProperties;
                default:
                    return TextResources.Properties;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Only source-to-target conversion exists; converting back throws
            // NotSupportedException.
            throw new NotSupportedException();
        }
    }
}
