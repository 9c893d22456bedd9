/*
 * Table row for one Banka account, found by the string BankaNo; Bakiye is nullable, so an unset
 * balance reaches the movement view as null.
 */
namespace ObtaVel
{
    public class Bankalar
    {
        public int Id { get; set; }
        public string BankaNo { get; set; }
        public string BankaAd { get; set; }
        public string SubeAd { get; set; }
        public string Telefon { get; set; }
        public string EPosta { get; set; }
        public string Yetkili { get; set; }
        public string Bilgi { get; set; }
        public string Arsiv { get; set; }
        public double? Bakiye { get; set; }
    }
}
