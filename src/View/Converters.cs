/*
 * Value converters that turn an order's state code or a result's format code into the icon file,
 * text and colour that list rows bind to. Each Convert unboxes the value as a short, so the
 * binding must supply a short. Every ConvertBack throws NotSupportedException, so these converters
 * suit only one-way bindings.
 */
using System;
using System.Globalization;
using Xamarin.Forms;
using ZenteLix.Model;

namespace ZenteLix.View
{
    /// <summary>
    /// Order state (Zadanka.STAV_ZADANKY_*) → icon file of the phone.
    /// </summary>
    public class OrderStateIconConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Unboxing with (short) throws InvalidCastException for a boxed int or for null, so
            // the bound property must be a short.
            switch ((short)value)
            {
                case Zadanka.STAV_ZADANKY_NA_CESTE: return "ico_na_ceste.png";
                case Zadanka.STAV_ZADANKY_PRIJATO_LABORATORI: return "ico_prijato_laboratori.png";
                case Zadanka.STAV_ZADANKY_ZMERENO: return "ico_probiha_analyza.png";
                case Zadanka.STAV_ZADANKY_CASTECNE_ZVALIDOVANO: return "ico_castecne_zvalidovano.png";
                // Every state not listed, including unknown codes, shows the done icon.
                default: return "ico_zvalidovano_hotovo.png";
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }

    /// <summary>
    /// Order state → its text.
    /// </summary>
    public class OrderStateDescriptionConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // This uses the same cases as the icon converter, so each state's icon and text stay
            // paired.
            switch ((short)value)
            {
                case Zadanka.STAV_ZADANKY_NA_CESTE: return Order.resx_NaCeste;
                case Zadanka.STAV_ZADANKY_PRIJATO_LABORATORI: return Order.resx_PrijatoLaboratori;
                case Zadanka.STAV_ZADANKY_ZMERENO: return Order.resx_ProbihaAnalyza;
                case Zadanka.STAV_ZADANKY_CASTECNE_ZVALIDOVANO: return Order.resx_CastecneZvalidovano;
                // Texts are read from Order's resource properties at each conversion. Any code not
                // listed falls to the done text.
                default: return Order.resx_ZvalidovanoHotovo;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }

    /// <summary>
    /// Order state → colour of its text: grey on the way, orange in the laboratory, green once
    /// validated.
    /// </summary>
    public class OrderStateTextColorConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            switch ((short)value)
            {
                case Zadanka.STAV_ZADANKY_NA_CESTE: return Color.Gray;
                // The two stacked cases share the orange return.
                case Zadanka.STAV_ZADANKY_PRIJATO_LABORATORI:
                case Zadanka.STAV_ZADANKY_ZMERENO: return Color.Orange;
                // Partly validated, fully validated and any unknown code all show green.
                default: return Color.Green;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }

    /// <summary>
    /// Order state → progress bar image of the phone, one per state.
    /// </summary>
    public class OrderStateProgressIconConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The value goes into the file name as it is, with no cast, so any value type works.
            // For example, a state of 50 gives progress_50.png, and null gives progress_.png.
            return string.Format("progress_{0}.png", value);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }

    /// <summary>
    /// Result format (VysledekRozsireny.FORMAT_VYSLEDKU_*) → icon file of the phone.
    /// </summary>
    public class LaboratoryResultFormatIconConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Only the PDF format code is tested, so any other code, not only DASTA, shows the
            // DASTA icon.
            return (short)value == VysledekRozsireny.FORMAT_VYSLEDKU_PDF ? "ico_pdf.png" : "ico_dasta.png";
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }

    /// <summary>
    /// Result format → its text.
    /// </summary>
    public class LaboratoryResultFormatDescriptionConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // This uses the same split as the icon: anything that is not PDF is described as
            // DASTA.
            return (short)value == VysledekRozsireny.FORMAT_VYSLEDKU_PDF ? Order.resx_FormatPDF : Order.resx_FormatDASTA;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }

    /// <summary>
    /// Result format → colour of its text.
    /// </summary>
    public class LaboratoryResultFormatTextColorConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // PDF rows are red and all others are blue.
            return (short)value == VysledekRozsireny.FORMAT_VYSLEDKU_PDF ? Color.Red : Color.Blue;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
