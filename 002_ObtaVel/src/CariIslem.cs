using System.Windows.Forms;

namespace ObtaVel
{
    /// <summary>
    /// Customer account movements. Callers set AcilacakCariNo and AcilacakKullanici before ShowDialog.
    /// </summary>
    public partial class CariIslem : Form
    {
        public string AcilacakCariNo { get; set; }
        public string AcilacakKullanici { get; set; }

        public CariIslem()
        {
            InitializeComponent();
        }
    }
}
