/*
 * Adds one customer. On load the form shows the number the counter row holds now; saving reads
 * that row again, gives the customer its number and advances the counter, both written together.
 * One context serves the form until it closes.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace ObtaVel
{
    /// <summary>
    /// Customer card. fKasaGelirGider looks it up by Name; fCariSec opens it to add a customer.
    /// </summary>
    public partial class fCari : Form
    {
        private readonly BarkodDbEntities2 _db;

        public fCari()
        {
            InitializeComponent();
            _db = AppCtx.NewDb();
            FormClosed += (s, e) => _db?.Dispose();
        }

        /// <summary>
        /// The new customer's number is the single Carino counter row's value.
        /// </summary>
        private void fCari_Load(object sender, EventArgs e)
        {
            // Only a preview: the saved number is read again at save, so it can differ if the
            // counter moved meanwhile.
            tCariNo.Text = (_db.Carino.First().Carinumara ?? 1).ToString();
            ActiveControl = tCariAd;
        }

        private void bKaydet_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(tCariAd.Text))
            {
                MessageBox.Show("Cari Adı Boş Olamaz!", "Uyarı", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            var sayac = _db.Carino.First();
            // A null counter counts as 1. With null the customer gets "1" and the counter becomes
            // 2; with 5, "5" and 6.
            int numara = sayac.Carinumara ?? 1;
            sayac.Carinumara = numara + 1;
            _db.Cariler.Add(new Cariler
            {
                CariNo = numara.ToString(),
                CariAd = tCariAd.Text,
                CariGrubu = tCariGrubu.Text,
                Telefon = tTelefon.Text,
                EPosta = tEPosta.Text,
                Adres = tAdres.Text,
                Bakiye = 0,
                Arsiv = "Hayır"
            });
            // Writes the counter increase and the new customer in one call.
            _db.SaveChanges();
            Close();
        }
    }
}
