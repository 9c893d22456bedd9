/*
 * Data class for one document record: string identity, contact and date fields, plus nullable
 * double totals.
 */
using System;

namespace ObtaVel
{
    public class Teklifler
    {
        public int Id { get; set; }
        public string CariNo { get; set; }
        public string CariAd { get; set; }
        public string Aciklama { get; set; }
        public string Telefon { get; set; }
        public string EPosta { get; set; }
        public string Bilgi { get; set; }
        public string EvrakNo { get; set; }
        /// <summary>
        /// TeklifTarih is a string, not a DateTime, so sorting or comparing it by date needs
        /// parsing first.
        /// </summary>
        public string TeklifTarih { get; set; }
        public string IslemNo { get; set; }
        public string TeklifTuru { get; set; }
        /// <summary>
        /// AraToplam, Kdv and GenelToplam are separate nullable doubles, and nothing here keeps
        /// them consistent.
        /// </summary>
        public Nullable<double> AraToplam { get; set; }
        public Nullable<double> Kdv { get; set; }
        public Nullable<double> GenelToplam { get; set; }
        public string Birim { get; set; }
        public string Bilgi2 { get; set; }
        public string Arsiv { get; set; }
    }
}
