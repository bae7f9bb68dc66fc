// Stand-in for the UniversalWPF package, which no registry here serves: only what SmartProtocol
// calls. Turns a double into text with a fixed number of fraction digits and back again.
using System.Globalization;

namespace UniversalWPF
{
    public class DecimalFormatter
    {
        public int FractionDigits { get; set; } = 2;

        public string Format(double value)
        {
            return value.ToString("F" + FractionDigits, CultureInfo.CurrentCulture);
        }

        /// <summary>
        /// Returns null when the text is not a number.
        /// </summary>
        public double? ParseDouble(string text)
        {
            double value;
            if (double.TryParse(text, NumberStyles.Float | NumberStyles.AllowThousands,
                CultureInfo.CurrentCulture, out value))
            {
                return value;
            }
            return null;
        }
    }
}
