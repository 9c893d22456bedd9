using System.Windows.Forms;

namespace ObtaVel
{
    /// <summary>
    /// Staff income/expense entry; fSec (mode "3") writes the picked bank into these fields. Only
    /// the members those pickers use; they find it by its Name.
    /// </summary>
    public partial class fPersGelirGider : Form
    {
        public fPersGelirGider()
        {
            InitializeComponent();
        }
    }
}
