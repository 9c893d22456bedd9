using System;

namespace ObtaVel
{
    public partial class MuhtelifNo
    {
        public int Id { get; set; }
        /// <summary>
        /// Both numbers are nullable, so rows may leave them unset.
        /// </summary>
        public Nullable<int> Muhtelifno1 { get; set; }
        public Nullable<int> Muhtelifnumara { get; set; }
    }
}
