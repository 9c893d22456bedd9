using System.Windows.Forms;


namespace ObtaVel
{
    public partial class KasaDefteri : Form
    {
    }
}
