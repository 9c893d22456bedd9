using System.Windows.Forms;

namespace ObtaVel
{
    /// <summary>
    /// Customer income/expense entry; fSec (mode "1") writes the picked bank into these fields when
    /// cmbCariOdemeTuru2 is "Cari-Banka İşlemi". Only the members those pickers use; they find it
    /// by its Name.
    /// </summary>
    public partial class fCariGelirGider : Form
    {
        public fCariGelirGider()
        {
            InitializeComponent();
        }
    }
}
