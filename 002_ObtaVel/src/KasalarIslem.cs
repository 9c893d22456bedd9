using System.Windows.Forms;

namespace ObtaVel
{
    /// <summary>
    /// Register movements. fKasaGelirGider refreshes it through button1 after a save.
    /// </summary>
    public partial class KasalarIslem : Form
    {
        public KasalarIslem()
        {
            InitializeComponent();
        }
    }
}
