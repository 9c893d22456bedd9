/*
 * Fetches today's USD, EUR and GBP selling rates in TL and a gram-gold price in TL. The TCMB XML
 * is loaded once and each currency is read from it; gold is taken from the same XML, from a direct
 * price or a dollar cross rate. If gold is still zero, a second JSON source is scanned as text.
 * Any rate that cannot be read comes back as zero instead of an exception.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Text;
using System.Xml.Linq;

namespace ObtaVel.Helpers
{
    internal static class DovizServisi
    {
        public static (decimal usdTl, decimal eurTl, decimal gbpTl, decimal xauGramTl) BugunKurlariniGetir()
        {
            // Every rate starts at zero, and zero is what the caller gets for any value that could
            // not be read.
            decimal usdTl = 0, eurTl = 0, gbpTl = 0, xauGramTl = 0;

            string tcmbUrl = Properties.Settings.Default.TcmbUrl;
            if (string.IsNullOrWhiteSpace(tcmbUrl)) tcmbUrl = "https://www.tcmb.gov.tr/kurlar/today.xml";

            try
            {
                // A failure here, such as a network or XML error, is swallowed, so every rate not
                // yet set stays zero.
                XDocument xdoc = XDocument.Load(tcmbUrl);

                usdTl = GetKurTl(xdoc, "USD");
                eurTl = GetKurTl(xdoc, "EUR");
                gbpTl = GetKurTl(xdoc, "GBP");

                // USD is read first because the cross-rate path for gold multiplies by it.
                xauGramTl = GetAltinGramTl_Tcmb(xdoc, usdTl);
            }
            catch { /* sessiz */ }

            // The JSON source is tried whenever gold is still zero, including when the XML could
            // not be loaded at all.
            if (xauGramTl <= 0m)
            {
                try { xauGramTl = GetAltinGramTl_JsonFallback(); }
                catch { }
            }

            return (usdTl, eurTl, gbpTl, xauGramTl);
        }

        // ---------------- TCMB XML ----------------

        private static decimal GetKurTl(XDocument xdoc, string kod)
        {
            XElement cur = xdoc.Descendants("Currency")
                .FirstOrDefault(c => (string)c.Attribute("Kod") == kod);

            if (cur == null) return 0m;

            // Fields are tried in this order and the first non-empty value that parses wins; for
            // example a ForexSelling of "34,5123" becomes "34.5123" and returns 34.5123.
            string[] fields = { "ForexSelling", "BanknoteSelling", "ForexBuying", "BanknoteBuying" };

            foreach (string f in fields)
            {
                XElement el = cur.Element(f);
                if (el == null) continue;

                string raw = (el.Value ?? "").Trim();
                if (string.IsNullOrEmpty(raw)) continue;

                raw = raw.Replace(",", ".");

                if (decimal.TryParse(raw, NumberStyles.Any, CultureInfo.InvariantCulture, out decimal v))
                    return v;
            }

            return 0m;
        }

        private static decimal GetAltinGramTl_Tcmb(XDocument xdoc, decimal usdTl)
        {
            XElement xau = xdoc.Descendants("Currency")
                .FirstOrDefault(c => (string)c.Attribute("Kod") == "XAU");

            if (xau == null) return 0m;

            string[] priceFields = { "BanknoteSelling", "ForexSelling", "BanknoteBuying", "ForexBuying" };

            foreach (string f in priceFields)
            {
                XElement el = xau.Element(f);
                if (el == null) continue;

                string raw = (el.Value ?? "").Trim();
                if (string.IsNullOrEmpty(raw)) continue;

                raw = raw.Replace(",", ".");

                // Dividing by 31.1035 turns a per-troy-ounce price into a per-gram price; for
                // example 3110.35 gives 100.
                if (decimal.TryParse(raw, NumberStyles.Any, CultureInfo.InvariantCulture, out decimal v) && v > 0m)
                {
                    // TroyOunce bazlı → gr hesabı
                    return v / 31.1035m;
                }
            }

            string[] crossFields = { "CrossRateUSD", "CrossRateOther" };

            foreach (string f in crossFields)
            {
                XElement el = xau.Element(f);
                if (el == null) continue;

                string raw = (el.Value ?? "").Trim();
                if (string.IsNullOrEmpty(raw)) continue;

                raw = raw.Replace(",", ".");

                if (decimal.TryParse(raw, NumberStyles.Any, CultureInfo.InvariantCulture, out decimal cross) &&
                    cross > 0m && usdTl > 0m)
                {
                    // Reached only if no direct price parsed: the cross rate times USD/TL gives TL
                    // per ounce, for example 2000 × 30 = 60000, and dividing by 31.1035 gives
                    // about 1929.04 per gram; without a USD rate this returns zero.
                    return (cross * usdTl) / 31.1035m;
                }
            }

            return 0m;
        }

        // ---------------- Fallback: Truncgil gram-altin ----------------

        private static decimal GetAltinGramTl_JsonFallback()
        {
            using (var wc = new WebClient())
            {
                wc.Encoding = Encoding.UTF8;

                string url = Properties.Settings.Default.AltinUrl;
                if (string.IsNullOrWhiteSpace(url)) url = "https://finans.truncgil.com/today.json";

                string json = wc.DownloadString(url);

                // The JSON is scanned as text, not parsed: find the gold key, then the first
                // buying key after it, then the quoted value after the next colon.
                string gramKeyToken = "\"gram-altin\"";
                int p = json.IndexOf(gramKeyToken, StringComparison.OrdinalIgnoreCase);
                if (p < 0) return 0m;

                string alisToken = "\"Alış\"";
                p = json.IndexOf(alisToken, p, StringComparison.OrdinalIgnoreCase);
                if (p < 0) return 0m;

                p = json.IndexOf(':', p);
                if (p < 0) return 0m;

                p = json.IndexOf('"', p);
                if (p < 0) return 0m;

                int q = json.IndexOf('"', p + 1);
                if (q < 0) return 0m;

                string raw = json.Substring(p + 1, q - p - 1).Trim();
                // Dots are dropped as group separators and the comma becomes the decimal point, so
                // "2.345,67" turns into "2345.67".
                raw = raw.Replace(".", "").Replace(",", ".");

                if (decimal.TryParse(raw, NumberStyles.Any, CultureInfo.InvariantCulture, out decimal v))
                    return v;

                return 0m;
            }
        }
    }
}
