/*
 * Holds one record as plain settable properties with no logic of its own. Quantity and date are
 * kept as text, while Miktari and Maliyet are nullable numbers.
 */
namespace ObtaVel
{
    public class Recete
    {
        public int UrunId { get; set; }
        public string Barkod { get; set; }
        public string UrunAd { get; set; }

        public string Depo { get; set; }

        public string Grup { get; set; }

        public string Miktar { get; set; }

        public string ReceteNo { get; set; }

        public string Tarih { get; set; }

        public string Kullanici { get; set; }

        public string Birim { get; set; }
        /// <summary>
        /// Nullable, so a missing value stays null rather than reading as zero; this sits beside
        /// the string Miktar.
        /// </summary>
        public double? Miktari { get; set; }
        public double? Maliyet { get; set; }
        public string Arsiv { get; set; }
    }
}
