/*
 * Plain data record of a user: an integer Id and four string fields, with no behavior.
 */
namespace ObtaVel
{
    public class Kullanici
    {
        public int Id { get; set; }
        public string KullaniciAd { get; set; }
        public string Sifre { get; set; }
        public string DepoAd { get; set; }
        public string DepoNo { get; set; }
    }
}
