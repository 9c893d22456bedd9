using System;

namespace ObtaVel
{
    public partial class Muhtelif
    {
        public int Id { get; set; }
        /// <summary>
        /// Kud is nullable, so check HasValue before reading it.
        /// </summary>
        public Nullable<int> Kud { get; set; }
        public string MuhtelifIslem { get; set; }
    }
}
