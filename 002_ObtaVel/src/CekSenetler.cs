/*
 * Plain data holder for one record, with an Id, string fields, three nullable doubles and a
 * nullable DateTime; it has no logic of its own.
 */
using System;

namespace ObtaVel
{
    public class CekSenetler
    {
        public int Id { get; set; }
        public string IslemNo { get; set; }
        public string CariNo { get; set; }
        public string CariAd { get; set; }
        public string Banka { get; set; }
        public string Aciklama { get; set; }
        public string EvrakNo { get; set; }
        public string CekSenetTarih { get; set; }
        /// <summary>
        /// CekSenetVade is a string, while CekSenetVadeTarih holds a DateTime?, and nothing here
        /// keeps the two in step.
        /// </summary>
        public string CekSenetVade { get; set; }
        public string CekSenetDurum { get; set; }
        public string Ciro { get; set; }
        public string Bilgi { get; set; }
        public string Bilgi2 { get; set; }
        public string Tur { get; set; }
        public double? double1 { get; set; }
        public double? double2 { get; set; }
        /// <summary>
        /// GenelToplam is stored, not computed from double1 and double2, so callers must set it.
        /// </summary>
        public double? GenelToplam { get; set; }
        public string AlinanVerilen { get; set; }
        public DateTime? CekSenetVadeTarih { get; set; }
    }
}
