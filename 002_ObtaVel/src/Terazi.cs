/*
 * Data class holding an Id and one nullable integer, TeraziOnEk.
 */
using System;

namespace ObtaVel
{
    public class Terazi
    {
        public int Id { get; set; }
        public Nullable<int> TeraziOnEk { get; set; }
    }
}
