namespace ObtaVel
{
    public class Bankalar
    {
        public int Id { get; set; }
        public string BankaNo { get; set; }
        public string BankaAd { get; set; }
        public double? Bakiye { get; set; }
    }
}
