/*
 * Holds one record as settable auto-properties with no logic; Bakiye may be null.
 */
namespace ObtaVel
{
    public class ProjeGider
    {
        public int Id { get; set; }
        public string ProjeGiderNo { get; set; }
        public string ProjeGiderAd { get; set; }
        public double? Bakiye { get; set; }

    }
}
