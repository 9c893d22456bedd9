/*
 * Plain data holder with a numeric Id, several text fields and two image path properties, ResimYol
 * and ResimYol2.
 */
namespace ObtaVel
{
    public class Evrak
    {
        public int Id { get; set; }
        public string EvrakNo { get; set; }

        public string EvrakAd { get; set; }
        public string EvrakGrubu { get; set; }
        public string ResimYol { get; set; }
        public string ResimYol2 { get; set; }
        public string ProjeAdi { get; set; }

    }
}
