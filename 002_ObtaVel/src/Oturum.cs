/*
 * Holds the logged-in user for the whole process in static properties; Clear resets them to 0 and
 * an empty name, and Set turns a null name into empty.
 */
namespace ObtaVel
{
    internal class Oturum
    {
        public static int KullaniciId { get; private set; }
        public static string KullaniciAd { get; private set; } = "";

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
