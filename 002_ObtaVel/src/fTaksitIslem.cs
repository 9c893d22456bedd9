using System.Windows.Forms;

namespace ObtaVel
{
    /// <summary>
    /// Instalment entry; fSec (modes "5", "6") and fProjeInsaatGiderleri (lposla "5") write their
    /// picks into these fields. Only the members those pickers use; they find it by its Name.
    /// </summary>
    public partial class fTaksitIslem : Form
    {
        public fTaksitIslem()
        {
            InitializeComponent();
        }
    }
}
