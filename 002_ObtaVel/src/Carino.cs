/*
 * Pairs an integer Id with a nullable integer Carinumara; it has no logic.
 */
namespace ObtaVel
{
    public class Carino
    {
        public int Id { get; set; }
        public int? Carinumara { get; set; }
    }
}
