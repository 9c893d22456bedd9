using System.Windows.Forms;

namespace ObtaVel
{
    public partial class fLogin : Form
    {
        public fLogin()
        {
            Text = "Giriş";
        }
    }
}
