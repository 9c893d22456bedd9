using System.Windows.Forms;

namespace ObtaVel
{
    /// <summary>
    /// Customer card. fKasaGelirGider looks it up by Name; fCariSec opens it to add a customer.
    /// </summary>
    public partial class fCari : Form
    {
        public fCari()
        {
            InitializeComponent();
        }
    }
}
