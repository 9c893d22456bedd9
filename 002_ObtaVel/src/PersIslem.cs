using System.Windows.Forms;

namespace ObtaVel
{
    /// <summary>
    /// Staff account movements. Callers set AcilacakPersonelNo and AcilacakKullanici before ShowDialog.
    /// </summary>
    public partial class PersIslem : Form
    {
        public string AcilacakPersonelNo { get; set; }
        public string AcilacakKullanici { get; set; }

        public PersIslem()
        {
            InitializeComponent();
        }
    }
}
