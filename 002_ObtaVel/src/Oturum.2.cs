using System.Windows.Forms;

namespace ObtaVel
{
    class Oturum
    {
        public static int KullaniciId { get; private set; }
        public static string KullaniciAd { get; private set; } = "";

        /// <summary>
        /// A null name is stored as empty, so KullaniciAd is never null. KullaniciId is 0 until Set
        /// runs and again after Clear.
        /// </summary>
        public static void Set(int kullaniciId, string kullaniciAd)
        {
            KullaniciId = kullaniciId;
            KullaniciAd = kullaniciAd ?? "";
        }
        public static void Clear()
        {
            KullaniciId = 0;
            KullaniciAd = "";
        }
    }

}
