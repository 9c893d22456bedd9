/*
 * Plain data holder: an integer key and two nullable integers, with no behavior.
 */
namespace ObtaVel
{
    using System;
    
    public partial class MuhtelifNo
    {
        public int Id { get; set; }
        public Nullable<int> Muhtelifno1 { get; set; }
        public Nullable<int> Muhtelifnumara { get; set; }
    }
}
