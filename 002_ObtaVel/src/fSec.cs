/*
 * Implements a bank picker dialog. It shows the newest bank records in a grid and copies the
 * chosen bank's number, name and balance into controls on whichever other open form the hidden
 * KartBankaSec label selects. Load binds the grid, renames and hides columns, and then fills the
 * target form once from the current row. A double-click fills it again from the current row,
 * closes the dialog and moves focus to a field on the target form. Typing in the search box
 * rebinds the grid to the banks whose name contains the text. The form owns its own database
 * context, which the search reuses and which is disposed when the form closes.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace ObtaVel
{
    public class fSec : Form
    {
        /// <summary>
        /// Database context created in the constructor, used by Load and the search box, and
        /// disposed by the FormClosed handler, so queries only work while the form is open.
        /// </summary>
        private BarkodDbEntities2 _db;

        /// <summary>
        /// Builds the controls and fixes the window size. It also opens the context before Load can
        /// run, because Load queries it immediately.
        /// </summary>
        public fSec()
        {
            InitializeComponent();
            // A fixed border, no maximize box and a hidden size grip together keep the dialog at
            // its designed size.
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            SizeGripStyle = SizeGripStyle.Hide;
            _db = AppCtx.NewDb();                 // her fSec her seferinde kendi context'ini alır
            // Disposing on FormClosed rather than in Dispose(bool) ties the context's lifetime to
            // the window being shown. The null-conditional call keeps the handler from failing if
            // the context is already null.
            FormClosed += (s, e) => { _db?.Dispose(); };
        }

        /// <summary>
        /// Loads the grid, then runs the same mode switch as the double-click handler without
        /// closing. The target form therefore shows the current row's values as soon as the picker
        /// opens.
        /// </summary>
        private void fSec_Load(object sender, EventArgs e)
        {
            // Takes the 20 records with the highest Id, newest first, and materialises them with
            // ToList so the grid binds to an in-memory list. The grid generates one column per
            // entity property, named after that property, and the Columns["..."] lookups below
            // rely on those names.
            gridSecListe.DataSource = _db.Bankalar.OrderByDescending(a => a.Id).Take(20).ToList();
            // DisplayIndex pins the visible order to Id, BankaNo, BankaAd, SubeAd no matter what
            // order the properties are declared in.
            gridSecListe.Columns["Id"].DisplayIndex = 0;
            gridSecListe.Columns["BankaNo"].DisplayIndex = 1;
            gridSecListe.Columns["BankaAd"].DisplayIndex = 2;
            gridSecListe.Columns["SubeAd"].DisplayIndex = 3;
            // Hidden columns stay in the grid, so Cells["Bakiye"] can still be read below and its
            // balance copied to target forms even though the user never sees it.
            gridSecListe.Columns["Telefon"].Visible = false;
            gridSecListe.Columns["EPosta"].Visible = false;
            gridSecListe.Columns["Yetkili"].Visible = false;
            gridSecListe.Columns["Arsiv"].Visible = false;
            gridSecListe.Columns["Bilgi"].Visible = false;
            gridSecListe.Columns["Bakiye"].Visible = false;


            if (gridSecListe.Columns.Count > 0)
            {
                for (int i = 0; i < gridSecListe.Columns.Count; i++)
                {
                    // At this point each HeaderText still equals its property name, so the switch
                    // maps property names to display captions. For example, "SubeAd" becomes "Şube
                    // Adı" with left alignment. Headers without a case keep the property name.
                    switch (gridSecListe.Columns[i].HeaderText)
                    {
                        case "Id":
                            gridSecListe.Columns[i].HeaderText = "Id";
                            break;
                        case "BankaNo":
                            gridSecListe.Columns[i].HeaderText = "Banka No";
                            break;
                        case "BankaAd":
                            gridSecListe.Columns[i].HeaderText = "Banka Adı";
                            gridSecListe.Columns[i].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                            break;
                        case "SubeAd":
                            gridSecListe.Columns[i].HeaderText = "Şube Adı";
                            gridSecListe.Columns[i].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                            break;
                        case "Telefon":
                            gridSecListe.Columns[i].HeaderText = "Telefon";
                            break;
                        case "Yetkili":
                            gridSecListe.Columns[i].HeaderText = "Yetkili";
                            break;
                        case "Bilgi":
                            // The Bilgi property is captioned "Iban No", although this column is
                            // hidden above.
                            gridSecListe.Columns[i].HeaderText = "Iban No";
                            break;
                        case "PosAktif":
                            gridSecListe.Columns[i].HeaderText = "Pos";
                            break;
                        case "Bakiye":
                            gridSecListe.Columns[i].HeaderText = "Bakiye";
                            gridSecListe.Columns[i].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                            // "N2" shows two decimals with group separators taken from the current
                            // culture.
                            gridSecListe.Columns[i].DefaultCellStyle.Format = "N2";
                            break;
                    }
                }
            }

            // Sets the grid-wide default alignment, and the next line then reasserts right
            // alignment on the Bakiye column.
            gridSecListe.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            gridSecListe.Columns["Bakiye"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            // Each candidate target form is looked up by its Name in Application.OpenForms, and a
            // form that is not open yields null. Only the form used by the chosen mode must be
            // open, because that branch dereferences it.
            var cariGelirGider = (fCariGelirGider)Application.OpenForms["fCariGelirGider"];
            var kKart = (fKKart)Application.OpenForms["fKKart"];
            var bankaGelirGider = (fBankaGelirGider)Application.OpenForms["fBankaGelirGider"];
            var persGelirGider = (fPersGelirGider)Application.OpenForms["fPersGelirGider"];
            var cekSenetEkle = (fCekSenetEkle)Application.OpenForms["fCekSenetEkle"];
            var taksitIslem = (fTaksitIslem)Application.OpenForms["fTaksitIslem"];
            var kasaGelirGider = (fKasaGelirGider)Application.OpenForms["fKasaGelirGider"];
            var kKartGelirGider = (fKKartGelirGider)Application.OpenForms["fKKartGelirGider"];
            var takvimNotEkle = (fTakvimNotEkle)Application.OpenForms["fTakvimNotEkle"];

            #region KayitAcilirKen

            // KartBankaSec is a hidden label whose text acts as a mode code. "1" to "10" pick
            // specific targets, and anything else, including the designer default "0", falls
            // through to the last branch and fills fBankaGelirGider.
            if (KartBankaSec.Text == "1")
            {

                // Mode 1 only copies anything when the customer form's payment type combo reads
                // exactly "Cari-Banka İşlemi". Any other text leaves that form untouched.
                if (cariGelirGider.cmbCariOdemeTuru2.Text == "Cari-Banka İşlemi")
                {
                    // The row-count check guards CurrentRow. Each copied cell value must be
                    // non-null, because ToString is called on it directly.
                    if (gridSecListe.Rows.Count > 0)
                    {
                        var kod = gridSecListe.CurrentRow.Cells["BankaNo"].Value.ToString();
                        var ad = gridSecListe.CurrentRow.Cells["BankaAd"].Value.ToString();
                        var bakiye = gridSecListe.CurrentRow.Cells["Bakiye"].Value.ToString();

                        cariGelirGider.comOdemeAlaniKod.Text = kod;
                        cariGelirGider.comOdemeAlani.Text = ad;
                        cariGelirGider.comOdemeAlaniBakiye.Text = bakiye;
                        cariGelirGider.tCariNakit.Focus();
                    }
                }

            }

            else if (KartBankaSec.Text == "2")
            {

                // Mode 2 copies only the number and name into the card form, with no balance, and
                // then focuses its card type box.
                if (gridSecListe.Rows.Count > 0)
                {
                    var kod = gridSecListe.CurrentRow.Cells["BankaNo"].Value.ToString();
                    var ad = gridSecListe.CurrentRow.Cells["BankaAd"].Value.ToString();


                    kKart.tBankaKod.Text = kod;
                    kKart.tBankaAd.Text = ad;
                    kKart.tKKartTuru.Focus();
                }

            }

            else if (KartBankaSec.Text == "3")
            {
                if (gridSecListe.Rows.Count > 0)
                {
                    var kod = gridSecListe.CurrentRow.Cells["BankaNo"].Value.ToString();
                    var ad = gridSecListe.CurrentRow.Cells["BankaAd"].Value.ToString();
                    var bakiye = gridSecListe.CurrentRow.Cells["Bakiye"].Value.ToString();

                    persGelirGider.comOdemeAlaniKod.Text = kod;
                    persGelirGider.comOdemeAlani.Text = ad;
                    persGelirGider.comOdemeAlaniBakiye.Text = bakiye;
                }

            }

            else if (KartBankaSec.Text == "4")
            {
                if (gridSecListe.Rows.Count > 0)
                {
                    var kod = gridSecListe.CurrentRow.Cells["BankaNo"].Value.ToString();
                    var ad = gridSecListe.CurrentRow.Cells["BankaAd"].Value.ToString();
                    var bakiye = gridSecListe.CurrentRow.Cells["Bakiye"].Value.ToString();

                    cekSenetEkle.tBankaNo.Text = kod;
                    cekSenetEkle.tBankaAdi.Text = ad;
                    cekSenetEkle.lBankaBakiye.Text = bakiye;
                }

            }

            else if (KartBankaSec.Text == "5")
            {

                if (gridSecListe.Rows.Count > 0)
                {
                    var kod = gridSecListe.CurrentRow.Cells["BankaNo"].Value.ToString();
                    var ad = gridSecListe.CurrentRow.Cells["BankaAd"].Value.ToString();
                    var bakiye = gridSecListe.CurrentRow.Cells["Bakiye"].Value.ToString();

                    // Mode 5 writes the bank number and name into the installment form's txtCariNo
                    // and txtCariAd boxes, and the balance into lBankaBakiye.
                    taksitIslem.txtCariNo.Text = kod;
                    taksitIslem.txtCariAd.Text = ad;
                    taksitIslem.lBankaBakiye.Text = bakiye;
                }

            }

            else if (KartBankaSec.Text == "6")
            {

                if (gridSecListe.Rows.Count > 0)
                {
                    var kod = gridSecListe.CurrentRow.Cells["BankaNo"].Value.ToString();
                    var ad = gridSecListe.CurrentRow.Cells["BankaAd"].Value.ToString();
                    var bakiye = gridSecListe.CurrentRow.Cells["Bakiye"].Value.ToString();

                    // At load, mode 6 copies number and name only. Its balance label is filled
                    // only on double-click.
                    taksitIslem.tBankaKod.Text = kod;
                    taksitIslem.tBankaAd.Text = ad;
                }
            }

            else if (KartBankaSec.Text == "7")
            {

                if (gridSecListe.Rows.Count > 0)
                {
                    var kod = gridSecListe.CurrentRow.Cells["BankaNo"].Value.ToString();
                    var ad = gridSecListe.CurrentRow.Cells["BankaAd"].Value.ToString();
                    var bakiye = gridSecListe.CurrentRow.Cells["Bakiye"].Value.ToString();

                    kasaGelirGider.comOdemeAlaniKod.Text = kod;
                    kasaGelirGider.comOdemeAlani.Text = ad;
                    kasaGelirGider.comOdemeAlaniBakiye.Text = bakiye;
                }
            }

            else if (KartBankaSec.Text == "8")
            {

                if (gridSecListe.Rows.Count > 0)
                {
                    var kod = gridSecListe.CurrentRow.Cells["BankaNo"].Value.ToString();
                    var ad = gridSecListe.CurrentRow.Cells["BankaAd"].Value.ToString();
                    var bakiye = gridSecListe.CurrentRow.Cells["Bakiye"].Value.ToString();

                    kKartGelirGider.comOdemeAlaniKod.Text = kod;
                    kKartGelirGider.comOdemeAlani.Text = ad;
                    kKartGelirGider.comOdemeAlaniBakiye.Text = bakiye;
                }
            }

            else if (KartBankaSec.Text == "9")
            {

                if (gridSecListe.Rows.Count > 0)
                {
                    var kod = gridSecListe.CurrentRow.Cells["BankaNo"].Value.ToString();
                    var ad = gridSecListe.CurrentRow.Cells["BankaAd"].Value.ToString();
                    var bakiye = gridSecListe.CurrentRow.Cells["Bakiye"].Value.ToString();

                    // At load, modes 9 and 10 clear the calendar-note fields instead of filling
                    // them. Only a double-click writes bank values there.
                    takvimNotEkle.tNo.Text = "";
                    takvimNotEkle.tAd.Text = "";
                }
            }

            else if (KartBankaSec.Text == "10")
            {

                if (gridSecListe.Rows.Count > 0)
                {
                    var kod = gridSecListe.CurrentRow.Cells["BankaNo"].Value.ToString();
                    var ad = gridSecListe.CurrentRow.Cells["BankaAd"].Value.ToString();
                    var bakiye = gridSecListe.CurrentRow.Cells["Bakiye"].Value.ToString();

                    takvimNotEkle.tNo2.Text = "";
                    takvimNotEkle.tAd2.Text = "";
                    takvimNotEkle.tAciklama.Text = "";
                }
            }
            else
            {
                if (gridSecListe.Rows.Count > 0)
                {
                    var kod = gridSecListe.CurrentRow.Cells["BankaNo"].Value.ToString();
                    var ad = gridSecListe.CurrentRow.Cells["BankaAd"].Value.ToString();
                    var bakiye = gridSecListe.CurrentRow.Cells["Bakiye"].Value.ToString();

                    bankaGelirGider.comOdemeAlaniKod.Text = kod;
                    bankaGelirGider.comOdemeAlani.Text = ad;
                    bankaGelirGider.comOdemeAlaniBakiye.Text = bakiye;
                }
            }
            #endregion

            // Subscribed after the first binding, so it fires on later rebinds, such as the search
            // box replacing DataSource, and reapplies left alignment to the name and branch
            // columns. Load runs once per form instance, so the handler is attached once.
            gridSecListe.DataBindingComplete += (s, e2) =>
            {
                gridSecListe.Columns["BankaAd"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                gridSecListe.Columns["SubeAd"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            };
        }

        /// <summary>
        /// Wired to CellDoubleClick, a double-click anywhere in a cell (Mono never raises
        /// CellContentDoubleClick). The row is read from CurrentRow rather than e.RowIndex; the
        /// clicks have already made the clicked row current.
        /// </summary>
        private void gridSecListe_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            var cariGelirGider = (fCariGelirGider)Application.OpenForms["fCariGelirGider"];
            var kKart = (fKKart)Application.OpenForms["fKKart"];
            var bankaGelirGider = (fBankaGelirGider)Application.OpenForms["fBankaGelirGider"];
            var persGelirGider = (fPersGelirGider)Application.OpenForms["fPersGelirGider"];
            var cekSenetEkle = (fCekSenetEkle)Application.OpenForms["fCekSenetEkle"];
            var taksitIslem = (fTaksitIslem)Application.OpenForms["fTaksitIslem"];
            var kasaGelirGider = (fKasaGelirGider)Application.OpenForms["fKasaGelirGider"];
            var kKartGelirGider = (fKKartGelirGider)Application.OpenForms["fKKartGelirGider"];
            var takvimNotEkle = (fTakvimNotEkle)Application.OpenForms["fTakvimNotEkle"];

            #region KayitAcilirKen

            // Same mode codes and target controls as in Load. In addition, each branch closes the
            // picker and, in most modes, moves focus to a field on the target form.
            if (KartBankaSec.Text == "1")
            {

                if (cariGelirGider.cmbCariOdemeTuru2.Text == "Cari-Banka İşlemi")
                {
                    if (gridSecListe.Rows.Count > 0)
                    {
                        var kod = gridSecListe.CurrentRow.Cells["BankaNo"].Value.ToString();
                        var ad = gridSecListe.CurrentRow.Cells["BankaAd"].Value.ToString();
                        var bakiye = gridSecListe.CurrentRow.Cells["Bakiye"].Value.ToString();

                        cariGelirGider.comOdemeAlaniKod.Text = kod;
                        cariGelirGider.comOdemeAlani.Text = ad;
                        cariGelirGider.comOdemeAlaniBakiye.Text = bakiye;
                    }
                    // The Close sits inside the payment type check. If the combo text differs, a
                    // double-click in mode 1 copies nothing and the picker stays open.
                    this.Close();
                    // Focus is requested after Close, so the description box on the customer form
                    // is focused once the picker is gone.
                    cariGelirGider.tCariAciklama.Focus();
                }

            }

            else if (KartBankaSec.Text == "2")
            {

                if (gridSecListe.Rows.Count > 0)
                {
                    var kod = gridSecListe.CurrentRow.Cells["BankaNo"].Value.ToString();
                    var ad = gridSecListe.CurrentRow.Cells["BankaAd"].Value.ToString();


                    kKart.tBankaKod.Text = kod;
                    kKart.tBankaAd.Text = ad;
                    // In mode 2, focus is set before the picker closes, the reverse of the order
                    // used in modes 1, 3, 7 and 8.
                    kKart.tKKartTuru.Focus();
                }
                this.Close();

            }

            else if (KartBankaSec.Text == "3")
            {
                if (gridSecListe.Rows.Count > 0)
                {
                    var kod = gridSecListe.CurrentRow.Cells["BankaNo"].Value.ToString();
                    var ad = gridSecListe.CurrentRow.Cells["BankaAd"].Value.ToString();
                    var bakiye = gridSecListe.CurrentRow.Cells["Bakiye"].Value.ToString();

                    persGelirGider.comOdemeAlaniKod.Text = kod;
                    persGelirGider.comOdemeAlani.Text = ad;
                    persGelirGider.comOdemeAlaniBakiye.Text = bakiye;
                }
                this.Close();
                persGelirGider.tPersAciklama.Focus();
            }

            else if (KartBankaSec.Text == "4")
            {
                if (gridSecListe.Rows.Count > 0)
                {
                    var kod = gridSecListe.CurrentRow.Cells["BankaNo"].Value.ToString();
                    var ad = gridSecListe.CurrentRow.Cells["BankaAd"].Value.ToString();
                    var bakiye = gridSecListe.CurrentRow.Cells["Bakiye"].Value.ToString();

                    cekSenetEkle.tBankaNo.Text = kod;
                    cekSenetEkle.tBankaAdi.Text = ad;
                    cekSenetEkle.lBankaBakiye.Text = bakiye;
                }
                this.Close();
            }

            else if (KartBankaSec.Text == "5")
            {

                if (gridSecListe.Rows.Count > 0)
                {
                    var kod = gridSecListe.CurrentRow.Cells["BankaNo"].Value.ToString();
                    var ad = gridSecListe.CurrentRow.Cells["BankaAd"].Value.ToString();
                    var bakiye = gridSecListe.CurrentRow.Cells["Bakiye"].Value.ToString();

                    taksitIslem.txtCariNo.Text = kod;
                    taksitIslem.txtCariAd.Text = ad;
                    taksitIslem.lBankaBakiye.Text = bakiye;
                }
                this.Close();
            }

            else if (KartBankaSec.Text == "6")
            {

                if (gridSecListe.Rows.Count > 0)
                {
                    var kod = gridSecListe.CurrentRow.Cells["BankaNo"].Value.ToString();
                    var ad = gridSecListe.CurrentRow.Cells["BankaAd"].Value.ToString();
                    var bakiye = gridSecListe.CurrentRow.Cells["Bakiye"].Value.ToString();

                    taksitIslem.tBankaKod.Text = kod;
                    taksitIslem.tBankaAd.Text = ad;
                    // Unlike the load pass, mode 6 also fills lYatanBankaBakiye with the balance
                    // here.
                    taksitIslem.lYatanBankaBakiye.Text = bakiye;
                }
                this.Close();
            }

            else if (KartBankaSec.Text == "7")
            {

                if (gridSecListe.Rows.Count > 0)
                {
                    var kod = gridSecListe.CurrentRow.Cells["BankaNo"].Value.ToString();
                    var ad = gridSecListe.CurrentRow.Cells["BankaAd"].Value.ToString();
                    var bakiye = gridSecListe.CurrentRow.Cells["Bakiye"].Value.ToString();

                    kasaGelirGider.comOdemeAlaniKod.Text = kod;
                    kasaGelirGider.comOdemeAlani.Text = ad;
                    kasaGelirGider.comOdemeAlaniBakiye.Text = bakiye;
                }
                this.Close();
                kasaGelirGider.tAciklama.Focus();
            }

            else if (KartBankaSec.Text == "8")
            {

                if (gridSecListe.Rows.Count > 0)
                {
                    var kod = gridSecListe.CurrentRow.Cells["BankaNo"].Value.ToString();
                    var ad = gridSecListe.CurrentRow.Cells["BankaAd"].Value.ToString();
                    var bakiye = gridSecListe.CurrentRow.Cells["Bakiye"].Value.ToString();

                    kKartGelirGider.comOdemeAlaniKod.Text = kod;
                    kKartGelirGider.comOdemeAlani.Text = ad;
                    kKartGelirGider.comOdemeAlaniBakiye.Text = bakiye;
                }
                this.Close();
                kKartGelirGider.tBankaAciklama.Focus();
            }

            else if (KartBankaSec.Text == "9")
            {

                if (gridSecListe.Rows.Count > 0)
                {
                    var kod = gridSecListe.CurrentRow.Cells["BankaNo"].Value.ToString();
                    var ad = gridSecListe.CurrentRow.Cells["BankaAd"].Value.ToString();
                    var bakiye = gridSecListe.CurrentRow.Cells["Bakiye"].Value.ToString();

                    takvimNotEkle.tNo.Text = kod;
                    takvimNotEkle.tAd.Text = ad;
                }
                this.Close();
            }

            else if (KartBankaSec.Text == "10")
            {

                if (gridSecListe.Rows.Count > 0)
                {
                    var kod = gridSecListe.CurrentRow.Cells["BankaNo"].Value.ToString();
                    var ad = gridSecListe.CurrentRow.Cells["BankaAd"].Value.ToString();
                    var bakiye = gridSecListe.CurrentRow.Cells["Bakiye"].Value.ToString();

                    takvimNotEkle.tNo2.Text = kod;
                    takvimNotEkle.tAd2.Text = ad;
                    // The note's description text is set to the bank name just written into tAd2.
                    // For example, choosing a bank named "X" leaves tAd2 and tAciklama both
                    // reading "X".
                    takvimNotEkle.tAciklama.Text = takvimNotEkle.tAd2.Text;
                }
                this.Close();
            }
            else
            {
                if (gridSecListe.Rows.Count > 0)
                {
                    var kod = gridSecListe.CurrentRow.Cells["BankaNo"].Value.ToString();
                    var ad = gridSecListe.CurrentRow.Cells["BankaAd"].Value.ToString();
                    var bakiye = gridSecListe.CurrentRow.Cells["Bakiye"].Value.ToString();

                    bankaGelirGider.comOdemeAlaniKod.Text = kod;
                    bankaGelirGider.comOdemeAlani.Text = ad;
                    bankaGelirGider.comOdemeAlaniBakiye.Text = bakiye;
                }
                this.Close();
                // BeginInvoke posts Activate and Focus to the target form's message queue, so they
                // run after this handler returns and the picker has closed. The bank form is then
                // brought to the front and its description box receives focus.
                bankaGelirGider.BeginInvoke(new Action(() =>
                {
                    bankaGelirGider.Activate();
                    bankaGelirGider.tBankaAciklama.Focus();
                }));
            }
            #endregion
        }

        /// <summary>
        /// Filters by bank name as the user types. The query runs against the context, so each
        /// keystroke issues a new database query.
        /// </summary>
        private void tBankaAra_TextChanged(object sender, EventArgs e)
        {
            // Empty text skips the query. Clearing the box therefore keeps the last filtered list
            // rather than going back to the 20 newest.
            if (tBankaAra.Text != "")
            {
                string bankaAd = tBankaAra.Text;
                // Matches any bank whose BankaAd contains the typed text. Unlike Load, the result
                // is neither limited to 20 nor ordered.
                var liste = _db.Bankalar.Where(a => a.BankaAd.Contains(bankaAd)).ToList();
                gridSecListe.DataSource = liste;
            }
        }

        private void chTumu_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void splitContainer1_SplitterMoved(object sender, SplitterEventArgs e)
        {

        }

        private void label6_Click(object sender, EventArgs e)
        {

        }

        private void SecBaslik_Click(object sender, EventArgs e)
        {

        }

        private void gridSecListe_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        /// <summary>
        /// Paints alternating row colours by index: rows 0, 2, 4 are light gray and rows 1, 3, 5
        /// are white. Setting the colour on each row's own style overrides the template style for
        /// that row.
        /// </summary>
        private void gridSecListe_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {
            if (e.RowIndex % 2 == 0)
            {
                gridSecListe.Rows[e.RowIndex].DefaultCellStyle.BackColor = System.Drawing.Color.LightGray;
            }
            else
            {
                gridSecListe.Rows[e.RowIndex].DefaultCellStyle.BackColor = System.Drawing.Color.White;
            }
        }

        #region Otomatik Oluşturulan Kod

        /// <summary>
        /// Windows Form Tasarımcısı tarafından gerekli tasarımcı değişkeni.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Tüm kullanılan kaynakları temizleyin.
        /// </summary>
        /// <param name="disposing">yönetilen kaynaklar dispose edilmeliyse doğru; aksi halde yanlış.</param>
        protected override void Dispose(bool disposing)
        {
            // Only designer components are released here. The database context is disposed by the
            // FormClosed handler set up in the constructor.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Form Tasarımcı Desteği.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.KartBankaSec = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.tBankaAra = new System.Windows.Forms.TextBox();
            this.gridSecListe = new ObtaVel.gridOzel();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridSecListe)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.BackColor = System.Drawing.Color.LightGray;
            this.splitContainer1.Panel1.Controls.Add(this.KartBankaSec);
            this.splitContainer1.Panel1.Controls.Add(this.label6);
            this.splitContainer1.Panel1.Controls.Add(this.tBankaAra);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.gridSecListe);
            this.splitContainer1.Size = new System.Drawing.Size(684, 361);
            this.splitContainer1.SplitterDistance = 53;
            this.splitContainer1.TabIndex = 0;
            this.splitContainer1.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.splitContainer1_SplitterMoved);
            // 
            // KartBankaSec
            // 
            this.KartBankaSec.AutoSize = true;
            this.KartBankaSec.Location = new System.Drawing.Point(729, 25);
            this.KartBankaSec.Name = "KartBankaSec";
            this.KartBankaSec.Size = new System.Drawing.Size(13, 13);
            this.KartBankaSec.TabIndex = 10;
            this.KartBankaSec.Text = "0";
            this.KartBankaSec.Visible = false;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.label6.ForeColor = System.Drawing.Color.Gray;
            this.label6.Location = new System.Drawing.Point(10, 16);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(34, 20);
            this.label6.TabIndex = 8;
            this.label6.Text = "Ara";
            this.label6.Click += new System.EventHandler(this.label6_Click);
            // 
            // tBankaAra
            // 
            this.tBankaAra.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.tBankaAra.Location = new System.Drawing.Point(50, 13);
            this.tBankaAra.Name = "tBankaAra";
            this.tBankaAra.Size = new System.Drawing.Size(225, 26);
            this.tBankaAra.TabIndex = 7;
            this.tBankaAra.TextChanged += new System.EventHandler(this.tBankaAra_TextChanged);
            // 
            // gridSecListe
            // 
            this.gridSecListe.AllowUserToAddRows = false;
            this.gridSecListe.AllowUserToDeleteRows = false;
            this.gridSecListe.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.gridSecListe.BackgroundColor = System.Drawing.SystemColors.ControlLight;
            this.gridSecListe.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.gridSecListe.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(174)))), ((int)(((byte)(219)))));
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.Padding = new System.Windows.Forms.Padding(3);
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gridSecListe.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.gridSecListe.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridSecListe.DefaultCellStyle = dataGridViewCellStyle1;
            this.gridSecListe.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridSecListe.EnableHeadersVisualStyles = false;
            this.gridSecListe.Location = new System.Drawing.Point(0, 0);
            this.gridSecListe.Name = "gridSecListe";
            this.gridSecListe.ReadOnly = true;
            this.gridSecListe.RowHeadersVisible = false;
            this.gridSecListe.RowHeadersWidth = 51;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.Padding = new System.Windows.Forms.Padding(3);
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gridSecListe.RowsDefaultCellStyle = dataGridViewCellStyle2;
            this.gridSecListe.RowTemplate.DefaultCellStyle.Padding = new System.Windows.Forms.Padding(3);
            this.gridSecListe.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.Silver;
            this.gridSecListe.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Black;
            this.gridSecListe.RowTemplate.Height = 32;
            this.gridSecListe.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridSecListe.Size = new System.Drawing.Size(684, 304);
            this.gridSecListe.TabIndex = 3;
            this.gridSecListe.TabStop = false;
            this.gridSecListe.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridSecListe_CellContentClick);
            this.gridSecListe.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridSecListe_CellDoubleClick);
            this.gridSecListe.RowPrePaint += new System.Windows.Forms.DataGridViewRowPrePaintEventHandler(this.gridSecListe_RowPrePaint);
            // 
            // fSec
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.ClientSize = new System.Drawing.Size(684, 361);
            this.Controls.Add(this.splitContainer1);
            this.Name = "fSec";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.fSec_Load);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridSecListe)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.SplitContainer splitContainer1;
        private gridOzel gridSecListe;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox tBankaAra;
        /// <summary>
        /// Internal rather than private, so other code in the assembly can set the mode code that
        /// Load and the double-click handler switch on. The label is hidden, so it carries state
        /// and is never shown to the user.
        /// </summary>
        internal System.Windows.Forms.Label KartBankaSec;
    }
}
