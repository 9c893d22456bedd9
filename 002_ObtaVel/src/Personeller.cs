/*
 * Holds one personnel record as a plain data object with no logic. Apart from the integer Id and
 * the nullable double Bakiye, every property is a string, so values that look like dates or
 * numbers are kept as text and are not parsed or checked here.
 */
namespace ObtaVel
{
    public class Personeller
    {
        public int Id { get; set; }
        public string PersNo { get; set; }
        
        public string PersAd { get; set; }
        public string PersAciklama { get; set; }
        public string PersGrubu { get; set; }
        public string PersAdres { get; set; }
        public string PersTel { get; set; }
        public string PersTc { get; set; }
        public string PersDYeri { get; set; }
        public string PersDTarihi { get; set; }
        public string PersCinsiyet { get; set; }
        public string PersUyruk { get; set; }
        public string PersIsSicil { get; set; }
        public string PersSiSicil { get; set; }
        public string PersIGTarihi { get; set; }
        public string PersICTarihi { get; set; }
        public string PersEmeklilik { get; set; }
        public string PersCBirim { get; set; }
        public string PersCDurumu { get; set; }
        public string PersIban { get; set; }
        public string PersMaas { get; set; }
        public string PersEPosta { get; set; }
        /// <summary>
        /// Nullable, so a missing value stays null instead of becoming 0.
        /// </summary>
        public double? Bakiye { get; set; }
        public string PersResim { get; set; }
        public string Kullanici { get; set; }
        public string Arsiv { get; set; }
    }
}
