/*
 * Holds an integer Id and a nullable integer Deponumara; no logic.
 */
namespace ObtaVel
{
    public class DepoNo
    {
        public int Id { get; set; }
        public int? Deponumara { get; set; }

    }
}
