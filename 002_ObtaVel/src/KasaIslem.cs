/*
 * Plain data record made only of auto-properties, with no logic; it is partial, so other
 * declarations of the class may add members.
 */
namespace ObtaVel
{
    using System;
    
    public partial class KasaIslem
    {
        public int Id { get; set; }
        public Nullable<int> IslemNo { get; set; }
        public string OdemeSekli { get; set; }
        /// <summary>
        /// Giren and Cikan are separate nullable doubles, so one record can carry both amounts,
        /// either one, or neither.
        /// </summary>
        public Nullable<double> Giren { get; set; }
        public Nullable<double> Cikan { get; set; }
        public string Aciklama { get; set; }
        public Nullable<System.DateTime> Tarih { get; set; }
        public string Kullanici { get; set; }
        public string KasaNo { get; set; }
        public string KasaAd { get; set; }
        public Nullable<bool> Arsiv { get; set; }
        public Nullable<System.DateTime> ArsivTarihi { get; set; }
    }
}
