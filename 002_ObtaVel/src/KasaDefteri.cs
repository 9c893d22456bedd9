/*
 * Shows a cash ledger form with incoming and outgoing KasaIslem rows in two grids, plus
 * carry-over, totals and balance text boxes, row hover colouring, per-row delete buttons and
 * double-click detail dialogs. One Entity Framework context is created in the constructor, used by
 * every query on the form and disposed when the form closes. Load wires the grid events, binds
 * both ledger grids and the Kasalar grid, then formats columns, computes totals, adds delete
 * buttons and finally clicks bGoster, in that order because each step needs the columns or rows
 * set up before it. Every other form is opened modally and disposed after it closes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data.Entity;
using System.Linq;
using System.Reflection;

namespace ObtaVel
{
    public partial class KasaDefteri : Form
    {
        /// <summary>
        /// Lives as long as the form: entities loaded through it stay tracked, and gridListe binds
        /// to its Local collection, so it is disposed only on FormClosed and not earlier.
        /// </summary>
        private readonly BarkodDbEntities2 _db;

        public KasaDefteri()
        {
            InitializeComponent();
            _db = AppCtx.NewDb();
            this.FormClosed += (s, e) => _db?.Dispose();
        }

        private void splitContainer2_Panel2_Paint(object sender, PaintEventArgs e)
        {

        }
        /// <summary>
        /// Asks whether to inspect the affected account and, on Yes, opens the account form
        /// matching islemTuru with the account number and current user preset. A blank or
        /// whitespace hesapNo returns before asking. An islemTuru outside the four known strings
        /// still shows the question but opens nothing.
        /// </summary>
        private void SilmeSonrasiHesapAc(string islemTuru, string hesapNo, string hesapAdi)
        {
            if (string.IsNullOrWhiteSpace(hesapNo))
                return;

            var sonuc = MessageBox.Show(
                hesapAdi + " hesabının güncel hareketlerini kontrol etmek ister misiniz?",
                "FinaxMatik - İşlem Kontrolü",
                MessageBoxButtons.YesNo,
                MessageBoxIcon.Question);

            if (sonuc != DialogResult.Yes)
                return;

            Form acilacakForm = null;

            // The strings must match exactly, Turkish characters included; for example "Kasa-Banka
            // İşlemi" opens BankaIslem with AcilacakBankaNo set to hesapNo.
            if (islemTuru == "Kasa-Cari İşlemi")
            {
                var frm = new CariIslem();
                frm.AcilacakCariNo = hesapNo;
                frm.AcilacakKullanici = lKullanici.Text;
                acilacakForm = frm;
            }
            else if (islemTuru == "Kasa-Banka İşlemi")
            {
                var frm = new BankaIslem();
                frm.AcilacakBankaNo = hesapNo;
                frm.AcilacakKullanici = lKullanici.Text;
                acilacakForm = frm;
            }
            else if (islemTuru == "Kasa-Personel İşlemi")
            {
                var frm = new PersIslem();
                frm.AcilacakPersonelNo = hesapNo;
                frm.AcilacakKullanici = lKullanici.Text;
                acilacakForm = frm;
            }
            else if (islemTuru == "Kasa-Kart İşlemi")
            {
                var frm = new KKIslem();
                frm.AcilacakKartNo = hesapNo;
                frm.AcilacakKullanici = lKullanici.Text;
                acilacakForm = frm;
            }

            if (acilacakForm != null)
            {
                // The using block disposes the chosen form once its modal ShowDialog returns.
                using (acilacakForm)
                {
                    acilacakForm.ShowDialog(this);
                }
            }
        }

        private void KasaDefteri_Load(object sender, EventArgs e)
        {
            UiPrefs.Apply(this);
            GridMouseEfektiEkle(gridGirenListe);
            GridMouseEfektiEkle(gridCikanListe);

            // Removing each handler before adding it keeps the subscription single, so a
            // double-click or paint fires it once even if Load runs more than once.
            gridGirenListe.CellDoubleClick -= KasaGrid_CellDoubleClick;
            gridGirenListe.CellDoubleClick += KasaGrid_CellDoubleClick;

            gridCikanListe.CellDoubleClick -= KasaGrid_CellDoubleClick;
            gridCikanListe.CellDoubleClick += KasaGrid_CellDoubleClick;

            gridGirenListe.Paint -= KasaGrid_BosSatirlariCiz;
            gridGirenListe.Paint += KasaGrid_BosSatirlariCiz;
            gridCikanListe.Paint -= KasaGrid_BosSatirlariCiz;
            gridCikanListe.Paint += KasaGrid_BosSatirlariCiz;

            // The logo path comes from the first Sabit row and is resolved by
            // DosyaDepolama.DosyaYolunuCoz into the location picLogo loads from.
            var resimyol = _db.Sabit.FirstOrDefault();

            tResimYol.Text = resimyol.ResimYol;
            picLogo.ImageLocation = DosyaDepolama.DosyaYolunuCoz(tResimYol.Text);
            dtBaslangic.Value = DateTime.Today; // Bugünün Tarihi
            dtBitis.Value = DateTime.Today; // Bugünün Tarihi
            // Each grid gets a materialized list of all KasaIslem rows with a nonzero amount on
            // its side, oldest first; a row with both Giren and Cikan nonzero appears in both
            // grids.
            gridGirenListe.DataSource = (from x in _db.KasaIslem where x.Giren != 0 select x).OrderBy(x => x.Tarih).ToList();
            gridCikanListe.DataSource = (from x in _db.KasaIslem where x.Cikan != 0 select x).OrderBy(x => x.Tarih).ToList();
            // Load pulls the matching Kasalar rows into _db, and Local.ToBindingList gives a
            // binding list over the tracked entities. The filter uses whatever lKasamNo holds when
            // Load runs.
            _db.Kasalar.Where(y => y.KasaNo == lKasamNo.Text).Load();
            gridListe.DataSource = _db.Kasalar.Local.ToBindingList();

            if (gridListe.Rows.Count > 0)
            {
                lKasam.Text = gridListe.CurrentRow.Cells["KasAd"].Value.ToString();
                lKasamNo.Text = gridListe.CurrentRow.Cells["KasaNo"].Value.ToString();
            }

            GridDuzenle(gridGirenListe);
            // gridSirala reads totals from gridCikanListe and expects it to be bound already. It
            // must stay after both DataSource assignments.
            gridSirala();
            // SilButonlariniEkle runs after gridSirala, so its 130-pixel Giren width replaces the
            // 90 set there.
            gridSirala2();
            SilButonlariniEkle();
            // Runs bGoster's Click handler last, once columns, totals and buttons exist.
            bGoster.PerformClick();
        }

        /// <summary>
        /// Opens the detail dialog for a double-clicked ledger row. Header clicks, and rows whose
        /// IslemNo is empty, non-numeric or not positive, are ignored. The trimmed OdemeSekli picks
        /// the dialog: the four cash forms, such as "Kart-Nakit İade İşlemi", go to fDetayGöster,
        /// and anything else, an empty value included, goes to fDigerDetay with lDty set to
        /// "GelirGider".
        /// </summary>
        private void KasaGrid_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0) return;

            var dgv = sender as DataGridView;
            if (dgv == null) return;

            var satir = dgv.Rows[e.RowIndex];
            int islemNo;

            if (!int.TryParse(Convert.ToString(satir.Cells["IslemNo"].Value), out islemNo) || islemNo <= 0)
                return;

            string odemeSekli = Convert.ToString(satir.Cells["OdemeSekli"].Value)?.Trim() ?? "";

            if (odemeSekli == "Nakit İşlemi" ||
                odemeSekli == "Kart-Nakit İşlemi" ||
                odemeSekli == "Nakit İade İşlemi" ||
                odemeSekli == "Kart-Nakit İade İşlemi")
            {
                using (var frm = new fDetayGöster())
                {
                    frm.islemno = islemNo;
                    frm.ShowDialog(this);
                }
            }
            else
            {
                using (var frm = new fDigerDetay())
                {
                    frm.islemno = islemNo;
                    frm.lDty.Text = "GelirGider";
                    frm.ShowDialog(this);
                }
            }
        }

        // =========================================================================
        // SATIR ÜZERİNE GELME EFEKTİ
        // =========================================================================
        private void GridMouseEfektiEkle(DataGridView grid)
        {
            // Önce eski event'leri temizle
            grid.RowPrePaint -= gridGirenListe_RowPrePaint;
            grid.RowPrePaint -= gridCikanListe_RowPrePaint;
            grid.RowPrePaint -= gridGirenListe_RowPrePaint_1;

            // Base alternating colours; the hover handlers recolour single rows through each row's
            // own DefaultCellStyle, which takes precedence over these grid-level styles.
            grid.RowsDefaultCellStyle.BackColor = Color.Gainsboro;
            grid.AlternatingRowsDefaultCellStyle.BackColor = Color.White;

            grid.CellMouseEnter += Grid_CellMouseEnter;
            grid.CellMouseLeave += Grid_CellMouseLeave;
            grid.MouseLeave += Grid_MouseLeave;

            // DoubleBuffered is a protected Control property, so it is set by reflection;
            // buffering reduces flicker while hover changes repaint rows.
            typeof(DataGridView).InvokeMember("DoubleBuffered",
  BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.SetProperty,
  null, grid, new object[] { true });
        }

        private void Grid_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView dgv = (DataGridView)sender;
            // RowIndex is -1 for the column header, which gets no highlight.
            if (e.RowIndex < 0) return;

            dgv.Rows[e.RowIndex].DefaultCellStyle.BackColor = Color.LightSteelBlue;
        }

        /// <summary>
        /// Leaving a cell restores its row to the parity colour: even index LightGray, odd White,
        /// so row 3 returns to White. The bounds check skips an index that is no longer in the
        /// grid.
        /// </summary>
        private void Grid_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView dgv = (DataGridView)sender;

            if (e.RowIndex < 0 || e.RowIndex >= dgv.Rows.Count) return;

            DataGridViewRow row = dgv.Rows[e.RowIndex];

            row.DefaultCellStyle.BackColor =
                (e.RowIndex % 2 == 0) ? Color.LightGray : Color.White;
        }

        /// <summary>
        /// When the pointer leaves the grid altogether, every row gets its parity colour again,
        /// which clears any highlight still set.
        /// </summary>
        private void Grid_MouseLeave(object sender, EventArgs e)
        {
            DataGridView dgv = (DataGridView)sender;

            foreach (DataGridViewRow row in dgv.Rows)
                row.DefaultCellStyle.BackColor =
                    row.Index % 2 == 0 ? Color.LightGray : Color.White;
        }

        // =========================================================================
        // SİL BUTONLARI
        // =========================================================================
        private void SilButonlariniEkle()
        {
            // For both ledger grids, the Sil button column is added only if no column of that name
            // exists. It is moved to the last display position on every call so it stays rightmost
            // after other columns have been reordered.
            foreach (DataGridView dgv in new[] { gridGirenListe, gridCikanListe })
            {
                if (dgv.Columns["SilButton"] == null)
                {
                    var btn = new DataGridViewButtonColumn
                    {
                        Name = "SilButton",
                        HeaderText = "Sil",
                        Text = "Sil",
                        UseColumnTextForButtonValue = true,
                        SortMode = DataGridViewColumnSortMode.NotSortable,
                        AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells
                    };
                    dgv.Columns.Add(btn);
                }
                dgv.Columns["SilButton"].DisplayIndex = dgv.Columns.Count - 1;
            }

            gridGirenListe.CellContentClick -= KasaSil_CellContentClick;
            gridCikanListe.CellContentClick -= KasaSil_CellContentClick;
            gridGirenListe.CellContentClick += KasaSil_CellContentClick;
            gridCikanListe.CellContentClick += KasaSil_CellContentClick;

            // Width and MinimumWidth are both 130, so neither the user nor automatic sizing can
            // narrow the amount columns below that.
            gridGirenListe.Columns["Giren"].Width = 130;
            gridCikanListe.Columns["Cikan"].Width = 130;

            gridGirenListe.Columns["Giren"].MinimumWidth = 130;
            gridCikanListe.Columns["Cikan"].MinimumWidth = 130;
        }

        /// <summary>
        /// Reacts only to the Sil button column; other columns and headers return early. The
        /// clicked cell becomes CurrentCell first, so the clicked row is the grid's current row
        /// when the menu item handler runs: gelirSil for the incoming grid, sil for the outgoing
        /// one, both given an empty EventArgs.
        /// </summary>
        private void KasaSil_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            var dgv = sender as DataGridView;
            if (dgv == null || e.RowIndex < 0 || e.ColumnIndex < 0) return;
            if (dgv.Columns[e.ColumnIndex].Name != "SilButton") return;

            dgv.CurrentCell = dgv.Rows[e.RowIndex].Cells[e.ColumnIndex];

            if (dgv == gridGirenListe)
                gelirSilToolStripMenuItem_Click(sender, EventArgs.Empty);
            else if (dgv == gridCikanListe)
                silToolStripMenuItem_Click(sender, EventArgs.Empty);
        }

        /// <summary>
        /// Income entry is allowed only when lKasaNo equals lKasamNo; otherwise a warning names
        /// lKasam. The dialog gets "Kasa Giren", lkasadefter "2", the user, the kasa and the
        /// current balance text, and is shown modally with no owner, then disposed.
        /// </summary>
        private void bGelirEkle_Click(object sender, EventArgs e)
        {
            if (lKasaNo.Text == lKasamNo.Text)
            {
                fKasaGelirGider frm = new fKasaGelirGider();
                frm.gelirgider = "Kasa Giren";
                frm.lkasadefter.Text = "2";
                frm.lKullanici.Text = lKullanici.Text;
                frm.kullanici = lKullanici.Text;
                frm.lKasa.Text = lKasa.Text;
                frm.lKasaNo.Text = lKasaNo.Text;
                frm.comOdemeAlaniBakiye.Text = tGuncelBakiye.Text;
                frm.ShowDialog();
                frm.Dispose();
            }
            else
            {
                MessageBox.Show(lKasam.Text + " Kasa Kullanıcısı Değilsiniz....", "Uyarı", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Right-aligns and applies "N2" to every column named Cikan, Giren or Bakiye; N2 gives two
        /// decimals with culture group separators, so 1234.5 shows as 1,234.50 under en-US. A grid
        /// with no columns is left unchanged.
        /// </summary>
        private static void GridDuzenle(DataGridView dgv)
        {
            if (dgv.Columns.Count > 0)
            {
                for (int a = 0; a < dgv.Columns.Count; a++)
                {
                    string colName = dgv.Columns[a].Name;

                    if (colName == "Cikan" || colName == "Giren" || colName == "Bakiye")
                    {
                        dgv.Columns[a].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                        dgv.Columns[a].DefaultCellStyle.Format = "N2";
                    }
                }
            }
        }

        /// <summary>
        /// Lays out the incoming grid (hidden columns, order, headers, widths), then fills the
        /// total, carry-over and balance boxes.
        /// </summary>
        private void gridSirala()
        {
            gridGirenListe.Columns["IslemNo"].Visible = false;
            gridGirenListe.Columns["Id"].Visible = false;

            gridGirenListe.Columns["Tarih"].DisplayIndex = 0;
            gridGirenListe.Columns["OdemeSekli"].DisplayIndex = 1;
            gridGirenListe.Columns["Aciklama"].DisplayIndex = 2;
            gridGirenListe.Columns["Giren"].DisplayIndex = 3;

            gridGirenListe.Columns["KasaNo"].Visible = false;
            gridGirenListe.Columns["KasaAd"].Visible = false;
            gridGirenListe.Columns["Cikan"].Visible = false;
            gridGirenListe.Columns["Kullanici"].Visible = false;
            gridGirenListe.Columns["Arsiv"].Visible = false;
            gridGirenListe.Columns["ArsivTarihi"].Visible = false;

            gridGirenListe.Columns["OdemeSekli"].HeaderText = "İşlem Türü";
            gridGirenListe.Columns["Aciklama"].HeaderText = "Açıklama";

            gridGirenListe.Columns["Tarih"].Width = 110;
            gridGirenListe.Columns["OdemeSekli"].Width = 150;
            gridGirenListe.Columns["Aciklama"].Width = 250;
            gridGirenListe.Columns["Giren"].Width = 90;

            GridDuzenle(gridGirenListe);

            if (gridGirenListe.Columns.Contains("Giren"))
            {
                gridGirenListe.Columns["Giren"].DefaultCellStyle.Format = "N2";
                gridGirenListe.Columns["Giren"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            }

            gridGirenListe.CellBorderStyle = DataGridViewCellBorderStyle.Single;
            gridGirenListe.GridColor = Color.DarkGray;
            gridGirenListe.EnableHeadersVisualStyles = false;


            // The sums cover every row currently bound to each grid, skipping null and DBNull
            // cells, so they follow whichever list last filled the grids and not the date pickers.
            decimal toplamGiren = 0;
            decimal toplamCikan = 0;

            for (int i = 0; i < gridGirenListe.Rows.Count; i++)
            {
                var val = gridGirenListe.Rows[i].Cells["Giren"].Value;
                if (val != null && val != DBNull.Value)
                    toplamGiren += Convert.ToDecimal(val);
            }

            for (int i = 0; i < gridCikanListe.Rows.Count; i++)
            {
                var val = gridCikanListe.Rows[i].Cells["Cikan"].Value;
                if (val != null && val != DBNull.Value)
                    toplamCikan += Convert.ToDecimal(val);
            }

            tAlacakToplam.Text = toplamGiren.ToString("N2");
            tBorcToplam.Text = toplamCikan.ToString("N2");

            // Carry-over takes every row of this kasa dated before the start date's midnight.
            // AsNoTracking keeps these rows out of _db's change tracker. With 500 in and 200 out
            // before the start date, devreden is 300.
            DateTime secBas = dtBaslangic.Value.Date;
            var devirListesi = _db.KasaIslem.AsNoTracking()
                .Where(k => k.KasaNo == lKasamNo.Text && k.Tarih < secBas)
                .ToList();

            decimal devreden = devirListesi.Sum(k => Convert.ToDecimal(k.Giren)) - devirListesi.Sum(k => Convert.ToDecimal(k.Cikan));
            tDevir.Text = devreden.ToString("N2");

            // Balance is carry-over plus incoming minus outgoing: 300 + 1,200 − 450 gives
            // 1,050.00.
            decimal toplamBakiye = devreden + toplamGiren - toplamCikan;
            tBakiye.Text = toplamBakiye.ToString("N2");
        }

        /// <summary>
        /// Gives the outgoing grid the same layout as the incoming one, hiding Giren instead of
        /// Cikan. It computes no totals; gridSirala already does that for both grids.
        /// </summary>
        private void gridSirala2()
        {
            gridCikanListe.Columns["IslemNo"].Visible = false;
            gridCikanListe.Columns["Id"].Visible = false;

            gridCikanListe.Columns["Tarih"].DisplayIndex = 0;
            gridCikanListe.Columns["KasaNo"].Visible = false;
            gridCikanListe.Columns["KasaAd"].Visible = false;
            gridCikanListe.Columns["OdemeSekli"].DisplayIndex = 1;
            gridCikanListe.Columns["Aciklama"].DisplayIndex = 2;
            gridCikanListe.Columns["Giren"].Visible = false;
            gridCikanListe.Columns["Cikan"].DisplayIndex = 3;

            gridCikanListe.Columns["Kullanici"].Visible = false;
            gridCikanListe.Columns["Arsiv"].Visible = false;
            gridCikanListe.Columns["ArsivTarihi"].Visible = false;

            gridCikanListe.Columns["OdemeSekli"].HeaderText = "İşlem Türü";
            gridCikanListe.Columns["Aciklama"].HeaderText = "Açıklama";

            gridCikanListe.Columns["Tarih"].Width = 110;
            gridCikanListe.Columns["OdemeSekli"].Width = 150;
            gridCikanListe.Columns["Aciklama"].Width = 250;
            gridCikanListe.Columns["Cikan"].Width = 90;

            GridDuzenle(gridCikanListe);

            if (gridCikanListe.Columns.Contains("Cikan"))
            {
                gridCikanListe.Columns["Cikan"].DefaultCellStyle.Format = "N2";
                gridCikanListe.Columns["Cikan"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            }

            gridCikanListe.CellBorderStyle = DataGridViewCellBorderStyle.Single;
            gridCikanListe.GridColor = Color.DarkGray;
            gridCikanListe.EnableHeadersVisualStyles = false;
        }
    }
}
