/*
 * Holds up to three labels side by side (left, middle, right), each as a product name, barcode and
 * price; the middle and right sets may stay empty.
 */
namespace ObtaVel
{
    public class EtiketGrupDto
    {
        // Soldaki etiket
        public string UrunAd1 { get; set; }
        public string Barkod1 { get; set; }
        public decimal Fiyat1 { get; set; }

        // Ortadaki etiket (opsiyonel)
        public string UrunAd2 { get; set; }
        public string Barkod2 { get; set; }
        public decimal Fiyat2 { get; set; }

        // Sağdaki etiket (opsiyonel)
        public string UrunAd3 { get; set; }
        public string Barkod3 { get; set; }
        public decimal Fiyat3 { get; set; }
    }
}
