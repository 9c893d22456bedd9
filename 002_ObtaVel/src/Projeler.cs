/*
 * Two plain data holders with auto-properties and no behavior: one holds a project record, with
 * every field but the integer key typed as string; the other pairs a key with two nullable
 * integers.
 */
namespace ObtaVel
{
    public class Projeler
    {
        public int Id { get; set; }
        public string ProjeNo { get; set; }
        public string ProjeAd { get; set; }
        public string Ada { get; set; }
        public string Parsel { get; set; }
        public string Pafta { get; set; }
        public string Ulke { get; set; }
        public string Il { get; set; }
        public string Ilce { get; set; }
        public string Adres { get; set; }
        /// <summary>
        /// Start date, duration and area are strings, so this class neither parses nor checks them.
        /// </summary>
        public string BaslamaTarih { get; set; }
        public string Sure { get; set; }
        public string M2 { get; set; }
        public string IsyeriDukkan { get; set; }
        public string Daire { get; set; }
        public string ResimYol1 { get; set; }
        public string ResimYol2 { get; set; }
        public string ProjeTur { get; set; }
        public string Seviye { get; set; }
        public string UretimSeviye { get; set; }
        public string Arsiv { get; set; }
        public string GelirTuru { get; set; }
    }

    public class ProjeGiderNo
    {
        public int Id { get; set; }
        /// <summary>
        /// Nullable, so an absent value stays null instead of zero.
        /// </summary>
        public int? Projegiderno1 { get; set; }
        public int? projegidernumara { get; set; }
    }
}
