using System.Linq;

namespace ObtaVel
{
    /// <summary>
    /// Hands out transaction numbers from the one-row Islem counter of the open company.
    /// </summary>
    public static class IslemNoUretici
    {
        /// <summary>
        /// Returns the counter's current value and moves the counter on, as fTeklifOlustur does
        /// when it saves a document.
        /// </summary>
        public static int? YeniNumaraAl()
        {
            using (BarkodDbEntities2 db = AppCtx.NewDb())
            {
                Islem sayac = db.Islem.First();
                int? numara = sayac.IslemNo;
                sayac.IslemNo = numara + 1;
                db.SaveChanges();
                return numara;
            }
        }
    }
}
