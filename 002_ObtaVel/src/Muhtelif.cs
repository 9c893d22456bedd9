/*
 * Plain data holder: an integer key, one nullable integer and one string.
 */
namespace ObtaVel
{
    using System;
    
    public partial class Muhtelif
    {
        public int Id { get; set; }
        public Nullable<int> Kud { get; set; }
        public string MuhtelifIslem { get; set; }
    }
}
