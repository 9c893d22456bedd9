/*
 * Plain data record with settable properties and no logic.
 */
namespace ObtaVel
{
    public class KKartlar
    {
        public int Id { get; set; }
        /// <summary>
        /// KKartKodNo is a string, unlike the int? KartKodNo in KKBakiye.
        /// </summary>
        public string KKartKodNo { get; set; }
        public string KKartAd { get; set; }
        public string BankaKod { get; set; }
        public string BankaAd { get; set; }
        public string KKartNumara { get; set; }
        public string KKartTuru { get; set; }
        public string Bilgi { get; set; }
        public double? Bilgi2 { get; set; }
        public double? KKartLimit { get; set; }
        /// <summary>
        /// Bakiye is a stored value; this class does not derive it from other records.
        /// </summary>
        public double? Bakiye { get; set; }
        public string PosAktif { get; set; }
        /// <summary>
        /// Arsiv is a string here, whereas KKBakiye.Arsiv is a bool?.
        /// </summary>
        public string Arsiv { get; set; }
    }
}
