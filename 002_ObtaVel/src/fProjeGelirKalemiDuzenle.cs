/*
 * Lets a user rename or delete the income items of one project; the list box is bound to
 * ProjeGelir rows whose ProjeNo matches the hidden lProjeNo label. Selecting an item copies its
 * name into the text box and its item number into a hidden label. Update saves the edited name
 * through the form's long-lived context, while delete opens a fresh context and refuses when a
 * balance row references the item. lProjeNo must be set before the form loads, because GelirDoldur
 * runs from Load.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace ObtaVel
{
    public partial class fProjeGelirKalemiDuzenle : Form
    {
        /// <summary>
        /// One context kept for the form's lifetime and disposed on FormClosed; GelirDoldur and the
        /// rename both go through it.
        /// </summary>
        private BarkodDbEntities2 _db;

        public fProjeGelirKalemiDuzenle()
        {
            InitializeComponent();
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            SizeGripStyle = SizeGripStyle.Hide;

            _db = AppCtx.NewDb();
            FormClosed += (s, e) => _db?.Dispose();
        }

        private void fProjeGelirKalemiDuzenle_Load(object sender, EventArgs e)
        {
            GelirDoldur();
            tProjeGelirAdi.Clear();
        }

        private void bGuncelle_Click(object sender, EventArgs e)
        {
            // An empty text box stands for "nothing chosen": Load clears it and selecting a list
            // item fills it.
            if (tProjeGelirAdi.Text != "")
            {
                var gelirId = Convert.ToInt32(listGelir.SelectedValue);
                if (MessageBox.Show(listGelir.Text + " Gelirini Güncellemek İstiyor musunuz?", "Güncelleme",
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    var gelir = _db.ProjeGelir.Find(gelirId);
                    if (gelir != null)
                    {
                        gelir.ProjeGelirAd = tProjeGelirAdi.Text;
                        _db.SaveChanges();
                    }
                    GelirDoldur();
                }
                // Close runs whether the user answered Yes or No, so declining also ends the form.
                Close();
            }
            else
            {
                MessageBox.Show("Lütfen Seçim Yapın...", "Uyarı", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void bSil_Click(object sender, EventArgs e)
        {
            if (tProjeGelirAdi.Text != "")
            {
                if (listGelir.SelectedIndex < 0) return;
                var gelirId = Convert.ToInt32(listGelir.SelectedValue);
                var gelirAdi = listGelir.Text;
                if (MessageBox.Show(gelirAdi + " gelirini silmek istiyor musunuz?", "Silme İşlemi",
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    using (var context = AppCtx.NewDb())
                    {
                        var kayit = context.ProjeGelir.FirstOrDefault(x => x.Id == gelirId);
                        if (kayit == null) return;
                        // ProjeGelirBakiye.ProjeGelirNo = int referans; ProjeGelir.ProjeGelirNo string - int.TryParse ile kontrol
                        int noInt;
                        // Leading zeros are stripped before parsing, e.g. " 007" becomes "7" and
                        // matches balance rows with 7. A number that does not parse, such as "0"
                        // (which trims to ""), counts as unused and lets the delete go ahead.
                        var kullanimda = int.TryParse((kayit.ProjeGelirNo ?? "").Trim().TrimStart('0'), out noInt) &&
                                        context.ProjeGelirBakiye.Any(b => b.ProjeGelirNo == noInt);
                        if (kullanimda)
                        {
                            MessageBox.Show("Bu gelir kalemi hareketlerde kullanılmış. Silme işlemi yapılamaz.", "Uyarı", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return;
                        }
                        context.ProjeGelir.Remove(kayit);
                        context.SaveChanges();
                        // The list is rebuilt by querying again through _db, so the row deleted
                        // through the other context no longer appears.
                        GelirDoldur();
                        MessageBox.Show(gelirAdi + " geliri silindi.", "Bilgi", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
            }
            else
            {
                MessageBox.Show("Lütfen seçim yapın...", "Uyarı", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void listGelir_SelectedIndexChanged(object sender, EventArgs e)
        {
            // With no selection (index -1), the text box and the number label keep their previous
            // values.
            if (listGelir.SelectedIndex < 0) return;
            tProjeGelirAdi.Text = listGelir.Text;
            var gelirId = Convert.ToInt32(listGelir.SelectedValue);
            using (var context = AppCtx.NewDb())
            {
                var kayit = context.ProjeGelir.Find(gelirId);
                if (kayit != null)
                    tProjeGelirNo.Text = kayit.ProjeGelirNo ?? "";
            }
        }

        private void GelirDoldur()
        {
            var projeNo = lProjeNo.Text.Trim();
            // An empty project number skips the query and leaves the list box's current contents
            // in place.
            if (!string.IsNullOrEmpty(projeNo))
            {
                listGelir.DisplayMember = "ProjeGelirAd";
                listGelir.ValueMember = "Id";
                listGelir.DataSource = _db.ProjeGelir
                    .Where(a => a.ProjeNo == projeNo)
                    .OrderBy(a => a.ProjeGelirAd)
                    .ToList();
            }
        }
    }
}
