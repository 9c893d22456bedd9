using System.Windows.Forms;

namespace ObtaVel
{
    /// <summary>
    /// Credit card movements. Callers set AcilacakKartNo and AcilacakKullanici before ShowDialog.
    /// </summary>
    public partial class KKIslem : Form
    {
        public string AcilacakKartNo { get; set; }
        public string AcilacakKullanici { get; set; }

        public KKIslem()
        {
            InitializeComponent();
        }
    }
}
