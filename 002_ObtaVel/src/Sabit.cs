/*
 * Holds one record of settings as plain settable properties with no logic.
 */
namespace ObtaVel
{
    public class Sabit
    {
        public int Id { get; set; }
        /// <summary>
        /// Nullable, so an unset value is null rather than zero.
        /// </summary>
        public int? KartKomisyon { get; set; }
        /// <summary>
        /// Each nullable bool here has three states, true, false and null, so readers must decide
        /// how null is treated.
        /// </summary>
        public bool? Yazici { get; set; }
        public string AdSoyad { get; set; }
        public string Unvan { get; set; }
        public string Adres { get; set; }
        public string Telefon { get; set; }
        public string Eposta { get; set; }
        public bool? Carisifir { get; set; }
        public string Vd { get; set; }
        public string VergiNo { get; set; }
        public string ResimYol { get; set; }
        public string BankaKod { get; set; }
        public string BankaAd { get; set; }
        public string DepoNo { get; set; }
        public string DepoAd { get; set; }
        /// <summary>
        /// These approval flags are strings rather than bools, so they can hold any text value.
        /// </summary>
        public string DepoSatisOnay { get; set; }
        public string SifirStokOnay { get; set; }
    }
}
