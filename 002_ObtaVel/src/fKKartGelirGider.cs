using System.Windows.Forms;

namespace ObtaVel
{
    /// <summary>
    /// Credit card income/expense entry; fSec (mode "8") and fProjeInsaatGiderleri (lposla "3")
    /// write their picks into these fields. Only the members those pickers use; they find it by its
    /// Name.
    /// </summary>
    public partial class fKKartGelirGider : Form
    {
        public fKKartGelirGider()
        {
            InitializeComponent();
        }
    }
}
