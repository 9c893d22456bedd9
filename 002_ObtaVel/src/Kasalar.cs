/*
 * Plain data record made only of auto-properties; unlike KasaIslem, its Arsiv is a string, not a
 * nullable bool.
 */
namespace ObtaVel
{
    using System;
    
    public partial class Kasalar
    {
        public int Id { get; set; }
        public string KasaNo { get; set; }
        public string KasAd { get; set; }
        public string Aciklama { get; set; }
        public Nullable<double> Bakiye { get; set; }
        public string Arsiv { get; set; }
    }
}
