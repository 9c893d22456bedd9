/*
 * Lists cards from the database and passes the chosen card's code and name to another open form.
 * Before the form loads, the caller sets the internal KartBankaSec label to a mode. Mode 7, with
 * lBnk naming a bank, lists that bank's cards; otherwise the 20 newest cards are shown. Modes 2
 * and 3 also prefill the cash or bank form from the first row, and modes 4 and 5 blank fields on
 * the note form. Typing in the search box re-queries by card name, and a double-click copies the
 * current row into the form matching the mode and then closes the picker.
 */
using System;
using System.Data.Entity;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;

namespace ObtaVel
{
 public partial class fKartSec : Form
    {
        /// <summary>
        /// Context that lives as long as the form, used by the search box and the newest-20
        /// listing. It is created in the constructor and disposed when the form closes.
        /// </summary>
        private BarkodDbEntities2 _db;

        public fKartSec()
        {
            InitializeComponent();
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            SizeGripStyle = SizeGripStyle.Hide;
            _db = AppCtx.NewDb();
            // The context is disposed on FormClosed rather than in Dispose, so it is released as
            // soon as the window closes.
            FormClosed += (_, __) => { _db?.Dispose(); };
        }

        private void splitContainer1_Panel1_Paint(object sender, PaintEventArgs e)
        {

        }

        private void tKartAra_TextChanged(object sender, EventArgs e)
        {
            // An empty box skips the query, so clearing the search leaves the last result list on
            // screen.
            if (tKartAra.Text != "")
            {
                string kartAd = tKartAra.Text;
                // Matches names containing the typed text anywhere. ToList runs the query at once,
                // so the grid is bound to a finished list rather than to a live query.
                gridKartSecListe.DataSource = _db.KKartlar.Where(a => a.KKartAd.Contains(kartAd)).ToList();
            }
        }

        private void gridKartSecListe_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Application.OpenForms gives null for a name that is not open, and casting null gives
            // null. Each mode below uses only one of these three forms.
            var kasaform = (fKasaGelirGider)Application.OpenForms["fKasaGelirGider"];
            var bankaform = (fBankaGelirGider)Application.OpenForms["fBankaGelirGider"];
            var notform = (fTakvimNotEkle)Application.OpenForms["fTakvimNotEkle"];

            // The designer default "0" matches none of these branches, so in that mode a
            // double-click only closes the picker.
            if (KartBankaSec.Text == "2")
            {
                if (gridKartSecListe.Rows.Count>0)
                {
                    // KKartKodNo is hidden in Load, but a hidden column still holds its cell
                    // values, so the code can be read here.
                    string kod = gridKartSecListe.CurrentRow.Cells["KKartKodNo"].Value.ToString();
                    string ad = gridKartSecListe.CurrentRow.Cells["KKartAd"].Value.ToString();

                    kasaform.comOdemeAlaniKod.Text = kod;
                    kasaform.comOdemeAlani.Text= ad;
                    this.Hide();
                    kasaform.tAciklama.Focus();
                }

            }
            else if (KartBankaSec.Text == "3")
            {
                if (gridKartSecListe.Rows.Count > 0)
                {
                    string kod = gridKartSecListe.CurrentRow.Cells["KKartKodNo"].Value.ToString();
                    string ad = gridKartSecListe.CurrentRow.Cells["KKartAd"].Value.ToString();

                    bankaform.comOdemeAlaniKod.Text = kod;
                    bankaform.comOdemeAlani.Text = ad;
                    this.Hide();
                    bankaform.tBankaAciklama.Focus();
                }

            }
            else if (KartBankaSec.Text == "4")
            {
                if (gridKartSecListe.Rows.Count > 0)
                {
                    string kod = gridKartSecListe.CurrentRow.Cells["KKartKodNo"].Value.ToString();
                    string ad = gridKartSecListe.CurrentRow.Cells["KKartAd"].Value.ToString();

                    notform.tNo.Text = kod;
                    notform.tAd.Text = ad;
                 
                }

            }
            else if (KartBankaSec.Text == "5")
            {
                if (gridKartSecListe.Rows.Count > 0)
                {
                    string kod = gridKartSecListe.CurrentRow.Cells["KKartKodNo"].Value.ToString();
                    string ad = gridKartSecListe.CurrentRow.Cells["KKartAd"].Value.ToString();

                    notform.tNo2.Text = kod;
                    notform.tAd2.Text = ad;
                    // Mode 5 also copies the card name into the note form's description box.
                    notform.tAciklama.Text = notform.tAd2.Text;

                }

            }
            // The form closes for every mode, including modes with no matching branch. Hiding alone
            // ends the dialog too, but Mono then leaves the calling form disabled.
            Close();


        }

        private void fKartSec_Load(object sender, EventArgs e)
        {
            // Bnk=7 → seçilen bankaya göre kartları listele
            if (KartBankaSec.Text == "7" && tKartAra.Text != "Bnk")
            {
                // lBnk is internal and is set by the caller; its text is trimmed before comparing.
                // A blank name stops Load before any column setup is done.
                var bank = (lBnk.Text ?? "").Trim();
                if (string.IsNullOrWhiteSpace(bank))
                {
                    MessageBox.Show("Banka adı boş.", "Uyarı", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                // A separate context, disposed right after the query. AsNoTracking keeps the
                // entities out of its change tracker, and ToList fills the list before the context
                // is disposed.
                using (var db = AppCtx.NewDb())
                {
                    // Both sides are trimmed and lowercased, so a stored " ABC Bank " matches an
                    // lBnk of "abc bank". A null BankaAd becomes "" and never matches a bank name
                    // that is not blank.
                    var list = db.KKartlar
                        .AsNoTracking()
                        .Where(x => (x.BankaAd ?? "").Trim().ToLower() == bank.ToLower())
                        .OrderByDescending(x => x.Id)
                        .ToList();

                    // Clearing the binding first makes the grid build its columns again from the
                    // new list.
                    gridKartSecListe.DataSource = null;
                    gridKartSecListe.DataSource = list;
                }
            }
            else
            {
                // Newest cards first: with Ids 5, 8 and 12 the grid shows 12, 8, 5.
                gridKartSecListe.DataSource = _db.KKartlar.OrderByDescending(a => a.Id).Take(20).ToList();
            }

            // The columns are generated automatically and named after the entity properties. If a
            // name here has no matching column, the indexer returns null and this line throws.
            gridKartSecListe.Columns["Id"].Visible = false;
            gridKartSecListe.Columns["KKartKodNo"].Visible = false;
            // Visible order: name, number, bank name, type, limit, balance.
            gridKartSecListe.Columns["KKartAd"].DisplayIndex = 0;
            gridKartSecListe.Columns["KKartNumara"].DisplayIndex = 1;
            gridKartSecListe.Columns["BankaKod"].Visible = false;
            gridKartSecListe.Columns["BankaAd"].DisplayIndex = 2;
            gridKartSecListe.Columns["KKartTuru"].DisplayIndex = 3;
            gridKartSecListe.Columns["KKartLimit"].DisplayIndex = 4;
            gridKartSecListe.Columns["Bakiye"].DisplayIndex = 5;

            gridKartSecListe.Columns["Bilgi"].Visible = false;
            gridKartSecListe.Columns["Bilgi2"].Visible = false;
            gridKartSecListe.Columns["PosAktif"].Visible = false;
            gridKartSecListe.Columns["Arsiv"].Visible = false;

            // Add Border at All Cells
            gridKartSecListe.CellBorderStyle = DataGridViewCellBorderStyle.Single;
            // Set the border color to DarkGray
            gridKartSecListe.GridColor = Color.DarkGray;

            // data grid header style
            gridKartSecListe.EnableHeadersVisualStyles = false;

            if (gridKartSecListe.Columns.Count > 0)
            {
                for (int i = 0; i < gridKartSecListe.Columns.Count; i++)
                {
                    switch (gridKartSecListe.Columns[i].HeaderText)
                    {
                        case "Id":
                            gridKartSecListe.Columns[i].HeaderText = "Id";
                            break;
                        case "KKartKodNo":
                            gridKartSecListe.Columns[i].HeaderText = "Kart Kodu";
                            break;
                        case "KKartAd":
                            gridKartSecListe.Columns[i].HeaderText = "Kart Adı";
                            break;
                        case "KKartNumara":
                            gridKartSecListe.Columns[i].HeaderText = "Kart Numara";
                            break;
                        case "BankaAd":
                            gridKartSecListe.Columns[i].HeaderText = "Banka Ad";
                            break;
                        case "BankaKod":
                            gridKartSecListe.Columns[i].HeaderText = "Banka Kod";
                            break;
                        case "Bakiye":
                            gridKartSecListe.Columns[i].HeaderText = "Bakiye";
                            gridKartSecListe.Columns[i].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                            // "N2" shows two decimals with group separators in the current
                            // culture, e.g. 1234.5 becomes 1,234.50 under an English culture.
                            gridKartSecListe.Columns[i].DefaultCellStyle.Format = "N2";
                            break;
                        case "KKartLimit":
                            gridKartSecListe.Columns[i].HeaderText = "Kart Limit";
                            gridKartSecListe.Columns[i].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                            gridKartSecListe.Columns[i].DefaultCellStyle.Format = "N2";
                            break;
                        case "KKartTuru":
                            gridKartSecListe.Columns[i].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                            gridKartSecListe.Columns[i].HeaderText = "Kart Türü";
                            break;
                        default:
                            break;
                    }

                }
            }
            // This condition is the exact complement of the first branch's condition, so it binds
            // the same newest-20 query whenever that first branch was not taken.
            if (KartBankaSec.Text != "7" || tKartAra.Text == "Bnk")
            {
                gridKartSecListe.DataSource = _db.KKartlar.OrderByDescending(a => a.Id).Take(20).ToList();
            }

            var kasaform = (fKasaGelirGider)Application.OpenForms["fKasaGelirGider"];
            var bankaform = (fBankaGelirGider)Application.OpenForms["fBankaGelirGider"];
            var notform = (fTakvimNotEkle)Application.OpenForms["fTakvimNotEkle"];
            // Mode 4 blanks the note form's first code and name pair when the picker opens.
            if (KartBankaSec.Text == "4")
            {
                if (gridKartSecListe.Rows.Count > 0)
                {
                    string kod = gridKartSecListe.CurrentRow.Cells["KKartKodNo"].Value.ToString();
                    string ad = gridKartSecListe.CurrentRow.Cells["KKartAd"].Value.ToString();

                    notform.tNo.Text = "";
                    notform.tAd.Text = "";

                }
            }
            // After binding, the current row is the first row, which is the highest Id. Mode 3
            // writes it into the bank form and moves focus to tBankaNakit.
            if (KartBankaSec.Text == "3")
            {
                if (gridKartSecListe.Rows.Count > 0)
                {
                    string kod = gridKartSecListe.CurrentRow.Cells["KKartKodNo"].Value.ToString();
                    string ad = gridKartSecListe.CurrentRow.Cells["KKartAd"].Value.ToString();

                    bankaform.comOdemeAlaniKod.Text = kod;
                    bankaform.comOdemeAlani.Text = ad;
                    bankaform.tBankaNakit.Focus();
                }

            }
            // Mode 2 does the same for the cash form, moving focus to tNakit.
            if (KartBankaSec.Text == "2")
            {
                if (gridKartSecListe.Rows.Count > 0)
                {
                    string kod = gridKartSecListe.CurrentRow.Cells["KKartKodNo"].Value.ToString();
                    string ad = gridKartSecListe.CurrentRow.Cells["KKartAd"].Value.ToString();

                    kasaform.comOdemeAlaniKod.Text = kod;
                    kasaform.comOdemeAlani.Text = ad;
                    kasaform.tNakit.Focus();
                }

            }
            // Mode 5 blanks the second code and name pair and the description on the note form.
            if (KartBankaSec.Text == "5")
            {
                if (gridKartSecListe.Rows.Count > 0)
                {
                    string kod = gridKartSecListe.CurrentRow.Cells["KKartKodNo"].Value.ToString();
                    string ad = gridKartSecListe.CurrentRow.Cells["KKartAd"].Value.ToString();

                    notform.tNo2.Text = "";
                    notform.tAd2.Text ="";
                    notform.tAciklama.Text = "";

                }
            }
        }

        /// <summary>
        /// Runs before each row paints. Row index 0 gets LightGray, 1 gets White, 2 gets LightGray,
        /// and so on. The color is kept in each row's own style, so it overrides the grid's row
        /// default background.
        /// </summary>
        private void gridKartSecListe_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {
            // Alternating row colors (Even rows with different color)
            if (e.RowIndex % 2 == 0)
            {
                gridKartSecListe.Rows[e.RowIndex].DefaultCellStyle.BackColor = Color.LightGray;
            }
            else
            {
                gridKartSecListe.Rows[e.RowIndex].DefaultCellStyle.BackColor = Color.White;
            }
        }
    }
 }
