using System;

namespace ObtaVel
{
    public partial class ParaPuan
    {
        public int Id { get; set; }
        public string IslemNo { get; set; }
        public string Ad { get; set; }
        public string Soyad { get; set; }
        public string Telefon { get; set; }
        public string ParaPuanNo { get; set; }
        public string Derece { get; set; }
        public string Tarih { get; set; }
        public string Bilgi { get; set; }
        public Nullable<double> Bilgi2 { get; set; }
        public Nullable<double> Bakiye { get; set; }
        public string Kullanici { get; set; }
        public string SonrakiAy { get; set; }
        public string Arsiv { get; set; }
    }
}
