using System.Globalization;

namespace ObtaVel
{
    /// <summary>
    /// Number parsing for what the screens show and users type: Turkish format, so "1.234,50" is
    /// 1234.5; an empty text is 0.
    /// </summary>
    public static class Islemler
    {
        private static readonly CultureInfo Tr = new CultureInfo("tr-TR");

        public static double DoubleYap(string metin)
        {
            if (string.IsNullOrWhiteSpace(metin)) return 0;
            return double.Parse(metin.Trim(), NumberStyles.Number, Tr);
        }

        public static decimal DecimalYap(string metin)
        {
            if (string.IsNullOrWhiteSpace(metin)) return 0m;
            return decimal.Parse(metin.Trim(), NumberStyles.Number, Tr);
        }
    }
}
