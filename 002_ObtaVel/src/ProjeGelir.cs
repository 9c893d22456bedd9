/*
 * Plain record for one project income entry: its number and name, two nullable balances and the
 * project it belongs to.
 */
namespace ObtaVel
{
    public class ProjeGelir
    {
        public int Id { get; set; }
        public string ProjeGelirNo { get; set; }
        public string ProjeGelirAd { get; set; }
        public double? Bakiye { get; set; }
        public double? BakiyeBedel { get; set; }
        public string ProjeNo { get; set; }
        public string ProjeAd { get; set; }
    }
}
