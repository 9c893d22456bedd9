using System.Windows.Forms;

using System.Configuration;   // App.config AppSettings
using System.Net.Http;
using System.Text.Json;

using System.Drawing.Imaging;

using System.Data.SqlClient;




namespace ObtaVel
{
    public partial class fSatis : Form
    {
        // --- Müşteri ekran render tipi ---
        private enum MusteriEkranTipi
        {
            /// <summary>
            /// Explicit values fix each mode's number, so stored or compared integers keep meaning
            /// if members are reordered.
            /// </summary>
            GridDetay = 0,
            Klasik = 1,
            Sade = 2
        }
    }
}
