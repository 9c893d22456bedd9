/*
 * Plain product record: an integer Id, five string fields and four nullable doubles, so an unset
 * price or tax value reads as null rather than zero.
 */
namespace ObtaVel
{
    public class Urun
    {
        public int Id { get; set; }
        public string Barkod { get; set; }
        public string UrunAd { get; set; }
        public string UrunGrup { get; set; }
        public string Birim { get; set; }
        public double? AlisFiyat { get; set; }
        public double? SatisFiyat { get; set; }
        public double? KdvOrani { get; set; }
        public double? KdvTutari { get; set; }
    }
}
