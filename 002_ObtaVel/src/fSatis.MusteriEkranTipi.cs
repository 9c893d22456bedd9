/*
 * Gives the fSatis form a private enum with three explicitly numbered values.
 */
using System.Windows.Forms;

namespace ObtaVel
{
    public partial class fSatis : Form
    {
        // --- Müşteri ekran render tipi ---
        private enum MusteriEkranTipi
        {
            /// <summary>
            /// As the zero value, GridDetay is what an unassigned field of this enum holds.
            /// </summary>
            GridDetay = 0,
            Klasik = 1,
            Sade = 2
        }
    }
}
