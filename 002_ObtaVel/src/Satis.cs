/*
 * Plain record with no behaviour: an int key, nullable numbers, a nullable flag, a nullable date
 * and many string fields. The nullable types let any of those values be absent instead of
 * defaulting to zero, false or the minimum date.
 */
using System;

namespace ObtaVel
{
    public class Satis
    {
        public int SatisId { get; set; }

        public int? IslemNo { get; set; }

        public string UrunAd { get; set; }

        public string Barkod { get; set; }

        public string UrunGrup { get; set; }

        public string Birim { get; set; }

        public double? AlisFiyat { get; set; }

        public double? SatisFiyat { get; set; }

        public double? Miktar { get; set; }

        public double? Toplam { get; set; }

        public double? KdvTutari { get; set; }

        public string OdemeSekli { get; set; }

        public bool? Iade { get; set; }

        public DateTime? Tarih { get; set; }

        public string Kullanici { get; set; }

        public string Unvan { get; set; }

        public string TeklifNo { get; set; }

        public string TeklifTarih { get; set; }

        public string Telefon { get; set; }

        public string Eposta { get; set; }

        public string SUnvan { get; set; }
        
        public string SAdres { get; set; }
        
        public string STelefon { get; set; }
        
        public string SEposta { get; set; }

        public string SVd { get; set; }
        
        public string SVergiNo { get; set; }
        
        /// <summary>
        /// This is a string, unlike the nullable double fields above, so this value and the next
        /// three need parsing before any arithmetic.
        /// </summary>
        public string AraToplam { get; set; }

        public string KdvToplam { get; set; }
        
        public string GenelToplam { get; set; }

        public string Iskonto { get; set; }
    }
}
