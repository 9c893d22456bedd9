/*
 * Holds one record as plain settable properties with no checks. Every field except the integer Id
 * is a string and may be null.
 */
namespace ObtaVel
{
    public class Rehber
    {
        public int Id { get; set; }
        public string No { get; set; }
        public string AdUnvan { get; set; }
        public string EPosta { get; set; }
        public string Telefon { get; set; }
        public string Adres { get; set; }
        public string Adres2 { get; set; }
        public string Bilgi { get; set; }
        public string Arsiv { get; set; }
    }
}
