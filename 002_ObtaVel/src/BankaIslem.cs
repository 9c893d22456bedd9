using System.Windows.Forms;

namespace ObtaVel
{
    /// <summary>
    /// Bank account movements. Callers set AcilacakBankaNo and AcilacakKullanici before ShowDialog.
    /// </summary>
    public partial class BankaIslem : Form
    {
        public string AcilacakBankaNo { get; set; }
        public string AcilacakKullanici { get; set; }

        public BankaIslem()
        {
            InitializeComponent();
        }
    }
}
