using System;
using System.Globalization;

namespace CalviNor.Utils
{
    /// <summary>
    /// Turns text typed by users or read from files into numbers, whatever the culture of the
    /// machine.
    /// </summary>
    public static class NumberConverter
    {
        const NumberStyles Styles = NumberStyles.Float | NumberStyles.AllowThousands;

        /// <summary>
        /// Reads a number with a decimal point; a comma is taken as the decimal point when the
        /// text has no point ("2,5" and "2.5" both give 2.5). Surrounding blanks are ignored.
        /// Text that is no number throws FormatException.
        /// </summary>
        public static double ConvertToDouble(string value)
        {
            string text = value.Trim();
            if (text.IndexOf(',') >= 0 && text.IndexOf('.') < 0)
                text = text.Replace(',', '.');
            return double.Parse(text, Styles, CultureInfo.InvariantCulture);
        }

        /// <summary>Reads a number written in the culture named cultureName (e.g. "pt-PT": "1.234,5").</summary>
        public static double ConvertToDouble(string value, string cultureName)
        {
            return ConvertToDouble(value, CultureInfo.GetCultureInfo(cultureName));
        }

        /// <summary>Reads a number written in the given culture.</summary>
        public static double ConvertToDouble(string value, IFormatProvider culture)
        {
            return double.Parse(value.Trim(), Styles, culture);
        }

        /// <summary>
        /// Reads the number that ends a piece of a KML coordinate list split on commas: the pieces
        /// carry the blanks and line breaks between tuples and, when the altitude is kept, the
        /// altitude of the tuple before ("12 -8.2"), so the last word is the number.
        /// </summary>
        public static double ConvertSpecialStringToDouble(string value)
        {
            string[] words = value.Split(new[] { ' ', '\t', '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
            if (words.Length == 0)
                throw new FormatException("No number in \"" + value + "\"");
            return ConvertToDouble(words[words.Length - 1]);
        }
    }
}
