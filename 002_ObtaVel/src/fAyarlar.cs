using System.Linq;
using System.Windows.Forms;

namespace ObtaVel
{
    /// <summary>
    /// Settings window; UrunDepo (lDD not "1") finds it by its Name and calls DepoDoldur after a
    /// warehouse is added, renamed or deleted. Only what that caller uses.
    /// </summary>
    public partial class fAyarlar : Form
    {
        public fAyarlar()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Refills the warehouse list from DepoGrup, keeping the chosen one if it still exists.
        /// </summary>
        internal void DepoDoldur()
        {
            string secili = cmbDepo.Text;
            using (var db = AppCtx.NewDb())
            {
                cmbDepo.Items.Clear();
                cmbDepo.Items.AddRange(db.DepoGrup.Where(a => a.UrunDepoAd != null).OrderBy(a => a.UrunDepoAd).Select(a => a.UrunDepoAd).ToArray());
            }
            cmbDepo.SelectedIndex = cmbDepo.FindStringExact(secili);
        }
    }
}
