/*
 * Plain record pairing an Id with a nullable Kasanumara.
 */
namespace ObtaVel
{
    public class Kasano
    {
        public int Id { get; set; }
        public int? Kasanumara { get; set; }
    }
}
