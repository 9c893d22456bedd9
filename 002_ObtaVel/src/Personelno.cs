/*
 * Pairs an integer Id with a Persnumara that may be null.
 */
namespace ObtaVel
{
    public class Personelno
    {
        public int Id { get; set; }
        public int? Persnumara { get; set; }
    }
}
