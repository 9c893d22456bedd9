/*
 * Data-only record with an int key, twelve nullable doubles in four groups of three, and one
 * string. It has no logic, so a null double simply means no value was stored.
 */
namespace ObtaVel
{
    public class SabitParaPuan
    {
        public int Id { get; set; }

        public double? Normal1 { get; set; }
        public double? Normal2 { get; set; }
        public double? Normal3 { get; set; }

        public double? NormalY1 { get; set; }
        public double? NormalY2 { get; set; }
        public double? NormalY3 { get; set; }

        public double? Ozel1 { get; set; }
        public double? Ozel2 { get; set; }
        public double? Ozel3 { get; set; }

        public double? OzelY1 { get; set; }
        public double? OzelY2 { get; set; }
        public double? OzelY3 { get; set; }

        public string SonrakiAy { get; set; }
    }
}
