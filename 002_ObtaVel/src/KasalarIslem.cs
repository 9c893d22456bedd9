using System.Windows.Forms;

namespace ObtaVel
{
    /// <summary>
    /// Register movements. fKasaGelirGider refreshes it through bYenile after a save.
    /// </summary>
    public partial class KasalarIslem : Form
    {
        public KasalarIslem()
        {
            InitializeComponent();
        }
    }
}
