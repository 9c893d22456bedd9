using System.Windows.Forms;

namespace ObtaVel
{
    /// <summary>
    /// Credit card record; fSec (mode "2") writes the picked bank into these fields. Only the
    /// members those pickers use; they find it by its Name.
    /// </summary>
    public partial class fKKart : Form
    {
        public fKKart()
        {
            InitializeComponent();
        }
    }
}
