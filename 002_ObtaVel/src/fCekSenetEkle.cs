using System.Windows.Forms;

namespace ObtaVel
{
    /// <summary>
    /// Cheque/note entry; fSec (mode "4") and fProjeInsaatGiderleri (lposla "4") write their picks
    /// into these fields. Only the members those pickers use; they find it by its Name.
    /// </summary>
    public partial class fCekSenetEkle : Form
    {
        public fCekSenetEkle()
        {
            InitializeComponent();
        }
    }
}
