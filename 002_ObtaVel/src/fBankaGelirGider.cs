using System.Windows.Forms;

namespace ObtaVel
{
    /// <summary>
    /// Bank income/expense entry; fSec (bank), fKartSec (card) and fProjeInsaatGiderleri (expense
    /// item) write their picks into these fields. Only the members those pickers use; they find it
    /// by its Name.
    /// </summary>
    public partial class fBankaGelirGider : Form
    {
        public fBankaGelirGider()
        {
            InitializeComponent();
        }
    }
}
