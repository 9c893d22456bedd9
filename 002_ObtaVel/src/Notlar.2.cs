using System;

namespace ObtaVel
{
    public partial class Notlar
    {
        public int Id { get; set; }
        public string Kullanicilar { get; set; }
        /// <summary>
        /// Tarih is always set, but Saat and OlusturmaTarihi may be null, so check HasValue.
        /// </summary>
        public System.DateTime Tarih { get; set; }
        public Nullable<System.TimeSpan> Saat { get; set; }
        public string Baslik { get; set; }
        public string Aciklama { get; set; }
        public Nullable<System.DateTime> OlusturmaTarihi { get; set; }
    }
}
