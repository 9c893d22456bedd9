/*
 * Holds an integer Id with two strings, UrunDepoAd and UrunDepoNo; no logic.
 */
namespace ObtaVel
{
    public class DepoGrup
    {
        public int Id { get; set; }
        public string UrunDepoAd { get; set; }
        public string UrunDepoNo { get; set; }
    }
}
