using System.Windows.Forms;

namespace ObtaVel
{
    /// <summary>
    /// Calendar note entry; fSec (modes "9", "10") and fKartSec (modes "4", "5") fill or clear its
    /// two code/name slots and its description. Only the members those pickers use; they find it by
    /// its Name.
    /// </summary>
    public partial class fTakvimNotEkle : Form
    {
        public fTakvimNotEkle()
        {
            InitializeComponent();
        }
    }
}
