using System;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Xml.Linq;

namespace ObtaVel.Helpers
{
    internal static class DovizServisi
    {
        private static readonly CultureInfo Tr = new CultureInfo("tr-TR");

        // Ana metot: 4 deger doner (Dolar, Euro, Sterlin, GramAltin)
        public static (decimal Usd, decimal Eur, decimal Gbp, decimal GramAltin) BugunKurlariniGetir()
        {
            // Every value stays 0 when its source fails, so callers must treat 0 as "no rate".
            decimal usd = 0m, eur = 0m, gbp = 0m, gramAltin = 0m;

            string url = Properties.Settings.Default.TcmbUrl;
            if (string.IsNullOrWhiteSpace(url))
                url = "https://www.tcmb.gov.tr/kurlar/today.xml";

            // Any load or parse error leaves the currencies at 0; only gold gets a second source.
            try
            {
                var xdoc = XDocument.Load(url);

                usd = GetKurTl(xdoc, "USD");
                eur = GetKurTl(xdoc, "EUR");
                gbp = GetKurTl(xdoc, "GBP");

                // gram altin TL: tercihen XAU ons TL; yoksa JSON fallback
                gramAltin = GetAltinGramTl_Tcmb(xdoc, usd);
            }
            catch
            {
                // TCMB XML bozuk/kapali vs. -> fallback asagida
            }

            // Ons 0 geldiyse gram altini basarili saymayalim
            if (gramAltin <= 0m)
            {
                // Gold is tried again from the JSON source whenever the XML gave no positive gram
                // price.
                try { gramAltin = GetAltinGramTl_JsonFallback(); } catch { /* ignore */ }
            }

            return (usd, eur, gbp, gramAltin);
        }

        // =========================
        // TCMB parse helpers
        // =========================
        private static decimal GetKurTl(XDocument xdoc, string kod)
        {
            // Returns 0 when the code is absent or no listed element parses.
            var cur = xdoc.Descendants("Currency").FirstOrDefault(c => (string)c.Attribute("Kod") == kod);
            if (cur == null) return 0m;

            // Oncelik satis kurunda
            string[] prefer = { "ForexSelling", "BanknoteSelling", "ForexBuying", "BanknoteBuying" };

            foreach (var name in prefer)
            {
                var el = cur.Element(name);
                if (el == null) continue;

                var s = (el.Value ?? "").Trim();
                if (string.IsNullOrEmpty(s)) continue;

                // Comma becomes dot so "34,5" and "34.5" both parse as 34.5 under
                // InvariantCulture; a value that has both thousand and decimal separators is not
                // handled by this alone.
                s = s.Replace(",", "."); // ondalik ayirici icin
                if (decimal.TryParse(s, NumberStyles.Any, CultureInfo.InvariantCulture, out var val))
                    return val;
            }

            return 0m;
        }

        /// <summary>
        /// Returns TL per gram; the ounce price is divided by 31.1035, so 3,110.35 TL per ounce
        /// gives 100 TL per gram.
        /// </summary>
        private static decimal GetAltinGramTl_Tcmb(XDocument xdoc, decimal usdTl)
        {
            // TCMB'de gram altin yok; ons olarak 'XAU' kullanacagiz.
            var cur = xdoc.Descendants("Currency").FirstOrDefault(c => (string)c.Attribute("Kod") == "XAU");
            if (cur == null) return 0m;

            // 1) Dogrudan ons TL
            string[] priceTags = { "BanknoteSelling", "ForexSelling", "BanknoteBuying", "ForexBuying" };

            // Banknote prices come first here, unlike the Forex-first order in GetKurTl.
            foreach (var tag in priceTags)
            {
                var el = cur.Element(tag);
                if (el == null) continue;

                var s = (el.Value ?? "").Trim();
                if (string.IsNullOrEmpty(s)) continue;

                s = s.Replace(",", ".");
                if (decimal.TryParse(s, NumberStyles.Any, CultureInfo.InvariantCulture, out var ozTl) && ozTl > 0m)
                    return ozTl / 31.1035m; // 1 troy ons ≈ 31.1035 gram
            }

            // 2) CrossRate: XAU/USD -> ons USD, sonra USD->TL ile ons TL'ye tahmin
            var cr = cur.Element("CrossRateUSD");
            if (cr != null)
            {
                var s = (cr.Value ?? "").Trim().Replace(",", ".");
                if (decimal.TryParse(s, NumberStyles.Any, CultureInfo.InvariantCulture, out var ozUsd) && ozUsd > 0m)
                {
                    // The cross rate is in USD, so without a dollar rate no TL price can be
                    // derived: 2,000 USD × 30 TL = 60,000 TL per ounce, about 1,929.03 TL per
                    // gram.
                    if (usdTl > 0m)
                    {
                        decimal ozTl = ozUsd * usdTl;
                        return ozTl / 31.1035m;
                    }
                }
            }

            // 3) Alternatif cross
            var cro = cur.Element("CrossRateOther");
            if (cro != null)
            {
                var s = (cro.Value ?? "").Trim().Replace(",", ".");
                // The other cross rate is likewise multiplied by the dollar rate.
                if (decimal.TryParse(s, NumberStyles.Any, CultureInfo.InvariantCulture, out var ozOther) && ozOther > 0m && usdTl > 0m)
                {
                    decimal ozTl = ozOther * usdTl;
                    return ozTl / 31.1035m;
                }
            }

            return 0m;
        }

        // =========================
        // JSON fallback (truncgil)
        // =========================
        private static decimal GetAltinGramTl_JsonFallback()
        {
            // Not: Bu kaynak “satis/alis” duzeyi fallback.
            using (var wc = new WebClient())
            {
                wc.Encoding = System.Text.Encoding.UTF8;

                string jsonUrl = Properties.Settings.Default.AltinUrl;
                if (string.IsNullOrWhiteSpace(jsonUrl))
                    jsonUrl = "https://finans.truncgil.com/today.json";

                string json = wc.DownloadString(jsonUrl);

                // "gram-altin" blogu
                string gramTag = "\"gram-altin\"";
                // A plain text search, not a JSON parse; the "Alış" found is the first one after
                // the gram block, even if it lies in a later block.
                int gramIdx = json.IndexOf(gramTag, StringComparison.OrdinalIgnoreCase);
                if (gramIdx < 0) return 0m;

                // "Alış" : "3.712,220000"
                string alisTag = "\"Alış\"";
                int alisIdx = json.IndexOf(alisTag, gramIdx, StringComparison.OrdinalIgnoreCase);
                if (alisIdx < 0) return 0m;

                int colon = json.IndexOf(':', alisIdx);
                if (colon < 0) return 0m;

                int q1 = json.IndexOf('"', colon);
                if (q1 < 0) return 0m;

                int q2 = json.IndexOf('"', q1 + 1);
                if (q2 < 0) return 0m;

                string raw = json.Substring(q1 + 1, q2 - q1 - 1).Trim();
                // Turkish format: "3.712,220000" loses its thousands dot and then its comma
                // becomes a dot, giving 3712.22.
                raw = raw.Replace(".", "").Replace(",", "."); // TR -> InvariantCulture

                if (decimal.TryParse(raw, NumberStyles.Any, CultureInfo.InvariantCulture, out var price))
                    return price;

                return 0m;
            }
        }
    }
}
