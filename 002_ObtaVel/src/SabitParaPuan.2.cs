using System;

namespace ObtaVel
{
    /// <summary>
    /// Price-point settings row. Every value is a nullable double, so an empty column reads as null
    /// and needs a default before arithmetic.
    /// </summary>
    public class SabitParaPuan
    {
        public int Id { get; set; }
        public Nullable<double> Normal1 { get; set; }
        public Nullable<double> Normal2 { get; set; }
        public Nullable<double> Normal3 { get; set; }
        public Nullable<double> NormalY1 { get; set; }
        public Nullable<double> NormalY2 { get; set; }
        public Nullable<double> NormalY3 { get; set; }
        public Nullable<double> Ozel1 { get; set; }
        public Nullable<double> Ozel2 { get; set; }
        public Nullable<double> Ozel3 { get; set; }
        public Nullable<double> OzelY1 { get; set; }
        public Nullable<double> OzelY2 { get; set; }
        public Nullable<double> OzelY3 { get; set; }
        /// <summary>
        /// Held as text, not as a date or number.
        /// </summary>
        public string SonrakiAy { get; set; }
    }
}
