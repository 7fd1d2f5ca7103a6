using System;
using System.Text;
using System.Globalization;
using System.Threading;


namespace CalviNor.Utils
{
    /// <summary>
    /// Class which keeps the language, this class is used by the Language assembly
    /// </summary>
    public static class CultureManager
    {
        /// <summary>
        /// To change the separator and decimal point of Portuguese numbers
        /// </summary>
        public static CultureInfo PTNumberFormat()
        {
            // A CultureInfo newly built from the LCID has a writable NumberFormat. The separators
            // can be changed without touching the thread's own culture.
            CultureInfo theCurrentCI = new CultureInfo(System.Threading.Thread.CurrentThread.CurrentUICulture.LCID);
            NumberFormatInfo myNFI = new NumberFormatInfo();
            // myNFI now refers to theCurrentCI's own format object, so the edits below apply to it
            // directly. With them, 1234.5 formatted as "N1" gives "1.234,5".
            myNFI = theCurrentCI.NumberFormat;
            myNFI.NumberDecimalSeparator = ",";
            myNFI.NumberGroupSeparator = ".";
            theCurrentCI.NumberFormat = myNFI;
            return theCurrentCI;
        }

        /// <summary>
        /// To remove words "special" characters
        /// </summary>
        public static string RemoveAccents(this string s)
        {
            // Characters this code page cannot represent are replaced by the encoding's fallback
            // character instead of failing. A null string throws in GetBytes.
            Encoding iso = Encoding.GetEncoding("iso-8859-8");
            return iso.GetString(Encoding.Convert(Encoding.UTF8, iso, Encoding.UTF8.GetBytes(s)));
        }
    }
}
