/*
 * Holds one label's product name, barcode and price.
 */
namespace ObtaVel
{
    public class EtiketModel
    {
        public string UrunAd { get; set; }
        public string Barkod { get; set; }
        public decimal Fiyat { get; set; }
    }
}
