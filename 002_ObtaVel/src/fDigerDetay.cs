/*
 * Shows one transaction number's entries in a read-only grid. Before the form is shown, the caller
 * sets `islemno` and the hidden label `lDty`, whose text picks the mode. On Load, one database
 * context is opened, the matching records are read and projected into rows that share one column
 * set, and the rows are bound to `gridListe`; then columns are renamed, ordered and formatted.
 * "GelirGider" mode merges cash and bank records sorted by date, and "Cari" mode lists cari
 * records with their cash register name. A row pre-paint handler alternates row colors.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace ObtaVel
{
    public partial class fDigerDetay : Form
    {
        /// <summary>
        /// `FixedSingle`, no maximize box and a hidden size grip stop the user from resizing the
        /// form away from its designed client size.
        /// </summary>
        public fDigerDetay()
        {
            InitializeComponent();
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.SizeGripStyle = SizeGripStyle.Hide;
        }


        /// <summary>
        /// The transaction number that every query filters on. Load reads it once, so it must be
        /// set before the form is shown; left unset, it stays 0.
        /// </summary>
        public int islemno { get; set; }


        /// <summary>
        /// The mode is an exact, case-sensitive match on `lDty.Text`. Any other text leaves the
        /// grid without a data source, and `lIslemNo` keeps its designer text.
        /// </summary>
        private void fDigerDetay_Load(object sender, EventArgs e)
        {
            if(lDty.Text == "GelirGider")
            {
                // Every query, including those run inside the `Select` lambdas, must finish before
                // this `using` disposes the context. That is why each projection ends in `ToList`
                // inside the block.
                using (var db = AppCtx.NewDb())
                {
                    lIslemNo.Text = "İşlem No " + islemno.ToString() + " : Gelir/Gider Detayı";
                    // Materializing the cash rows first makes the following `Select` run in
                    // memory. This lets the lambda issue its own queries, and it lets the "Kasalar
                    // Arası İşlem" case search this same list.
                    var kasaKayitlari = db.KasaIslem
                                          .Where(x => x.IslemNo == islemno)
                                          .ToList();
                    var dataKasa = kasaKayitlari
                        .Select(s =>
                        {
                            string hesap = "";

                            // The payment type decides which table supplies the counterparty name.
                            // Each case costs one extra query per cash row, matched on the row's
                            // `IslemNo`. `FirstOrDefault() ?? ""` turns "no match" and a null name
                            // into an empty string.
                            switch (s.OdemeSekli)
                            {
                                case "Kasa-Cari İşlemi":
                                    hesap = db.CariBakiye
                                              .Where(x => x.IslemNo == s.IslemNo)
                                              .Select(x => x.CariAd)
                                              .FirstOrDefault() ?? "";
                                    break;

                                case "Kasa-Personel İşlemi":
                                    hesap = db.PersBakiye
                                              .Where(x => x.IslemNo == s.IslemNo)
                                              .Select(x => x.PersAd)
                                              .FirstOrDefault() ?? "";
                                    break;

                                case "Kasa-Banka İşlemi":
                                    hesap = db.BankaBakiye
                                              .Where(x => x.IslemNo == s.IslemNo)
                                              .Select(x => x.BankaAd)
                                              .FirstOrDefault() ?? "";
                                    break;

                                case "Kasa-Kart İşlemi":
                                    hesap = db.KKBakiye
                                              .Where(x => x.IslemNo == s.IslemNo)
                                              .Select(x => x.KartAd)
                                              .FirstOrDefault() ?? "";
                                    break;

                                // Takes the `KasaAd` of the first row in this transaction whose
                                // `KasaNo` differs from the current one. For example, rows with
                                // `KasaNo` 1 and 2 each show the other register's name. If every
                                // row has the same `KasaNo`, the result is "".
                                case "Kasalar Arası İşlem":
                                    hesap = kasaKayitlari
                                                .Where(x => x.KasaNo != s.KasaNo)
                                                .Select(x => x.KasaAd)
                                                .FirstOrDefault() ?? "";
                                    break;

                                // Any payment type without a case of its own shows its own text as
                                // the counterparty; a null type becomes "".
                                default:
                                    hesap = s.OdemeSekli ?? "";
                                    break;
                            }

                            // Member names, order and types must match the bank projection
                            // exactly, or Concat will not compile.
                            return new
                            {
                                s.IslemNo,
                                s.Tarih,
                                IslemTuru = s.OdemeSekli,
                                KarsiTaraf = hesap,
                                s.Aciklama,
                                s.Giren,
                                s.Cikan,
                                s.Kullanici
                            };
                        })
                        .ToList();

                    // Banka
                    var dataBanka = db.BankaBakiye
                                      .Where(x => x.IslemNo == islemno)
                                      .Select(s => new
                                      {
                                          s.IslemNo,
                                          s.Tarih,
                                          IslemTuru = s.IslemTuru,
                                          KarsiTaraf = s.BankaAd,
                                          s.Aciklama,
                                          Giren = s.Alacaklar,
                                          Cikan = s.Borclar,
                                          s.Kullanici
                                      })
                                      .ToList();

                    // Birleşik liste (iki projeksiyon aynı anonim tip şekline sahip olmalı)
                    var birlesik = dataKasa
                        .Concat(dataBanka)
                        .OrderBy(x => x.Tarih)
                        .ToList();

                    // Bank rows map `Alacaklar` to `Giren` and `Borclar` to `Cikan`, so both
                    // sources fill the same columns before `Concat`. `OrderBy` is stable, so rows
                    // with equal `Tarih` keep cash rows ahead of bank rows. Binding a list of
                    // anonymous objects makes the grid generate one column per property, named
                    // after the property, and the lookups below depend on those names.
                    gridListe.DataSource = birlesik;

                    // Each column is null-checked, so renaming a projection property skips its
                    // setup instead of throwing. `IslemNo` is hidden because every row carries the
                    // same `islemno`.
                    if (gridListe.Columns["IslemNo"] != null)
                    {
                        gridListe.Columns["IslemNo"].Visible = false;
                    }
                    if (gridListe.Columns["Tarih"] != null)
                    {
                        // `DisplayIndex` is assigned in ascending order from 0 to 6. Setting one
                        // column's index shifts the others, so assigning in this order produces
                        // the listed final order.
                        gridListe.Columns["Tarih"].DisplayIndex = 0;
                    }
                    if (gridListe.Columns["IslemTuru"] != null)
                    {
                        gridListe.Columns["IslemTuru"].HeaderText = "İşlem Türü";
                        gridListe.Columns["IslemTuru"].DisplayIndex = 1;
                    }
                    if (gridListe.Columns["KarsiTaraf"] != null)
                    {
                        gridListe.Columns["KarsiTaraf"].HeaderText = "İlgili Hesap";
                        gridListe.Columns["KarsiTaraf"].DisplayIndex = 2;

                    }
                    if (gridListe.Columns["Aciklama"] != null)
                    {
                        gridListe.Columns["Aciklama"].HeaderText = "Açıklama";
                        gridListe.Columns["Aciklama"].DisplayIndex = 3;

                    }
                    // `Giren` keeps its property name as the header. "N2" shows two decimals with
                    // group separators in the current culture: 1234.5 appears as "1.234,50" under
                    // tr-TR or "1,234.50" under en-US.
                    if (gridListe.Columns["Giren"] != null)
                    {
                        gridListe.Columns["Giren"].DisplayIndex = 4;
                        gridListe.Columns["Giren"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                        gridListe.Columns["Giren"].DefaultCellStyle.Format = "N2";

                    }
                    if (gridListe.Columns["Cikan"] != null)
                    {
                        gridListe.Columns["Cikan"].HeaderText = "Çıkan";
                        gridListe.Columns["Cikan"].DisplayIndex = 5;
                        gridListe.Columns["Cikan"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                        gridListe.Columns["Cikan"].DefaultCellStyle.Format = "N2";

                    }
                    if (gridListe.Columns["Kullanici"] != null)
                    {
                        gridListe.Columns["Kullanici"].HeaderText = "Kullanıcı";
                        gridListe.Columns["Kullanici"].DisplayIndex = 6;
                        gridListe.Columns["Kullanici"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                        gridListe.Columns["Kullanici"].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;

                    }

                    // These settings run after binding and replace the designer's borderless cells
                    // with single DarkGray lines.
                    gridListe.CellBorderStyle = DataGridViewCellBorderStyle.Single;
                    gridListe.GridColor = Color.DarkGray;
                    gridListe.EnableHeadersVisualStyles = false;
                }
            }
            else if(lDty.Text == "Cari")
            {

                using (var db = AppCtx.NewDb())
                {
                    lIslemNo.Text = "İşlem No " + islemno.ToString() + " : Cari Detayı";
                    // `ToList` runs the cari query before the in-memory `Select`. Each cari row
                    // then triggers one `KasaIslem` query on its `IslemNo`. `KarsiTaraf` becomes
                    // the first match's `KasaAd`, or "" when there is no cash row or the name is
                    // null.
                    var data = db.CariBakiye
                     .Where(x => x.IslemNo == islemno)
                     .ToList()
                     .Select(s =>
                     {
                         string hesap = "";
                         var kasaRow = db.KasaIslem.FirstOrDefault(x => x.IslemNo == s.IslemNo);
                         if (kasaRow != null) hesap = kasaRow.KasaAd ?? "";

                         return new
                         {
                             s.IslemNo,
                             s.Tarih,
                             s.IslemTuru,
                             KarsiTaraf = hesap,
                             s.Aciklama,
                             Giren = s.Alacaklar,
                             Cikan = s.Borclar,
                             s.Kullanici
                         };
                     })
                     .OrderBy(x => x.Tarih)
                      .ToList();

                    // The column setup repeats the gelir/gider branch, so both modes show the same
                    // column order, headers and number formats.
                    gridListe.DataSource = data;

                    if (gridListe.Columns["IslemNo"] != null)
                    {
                        gridListe.Columns["IslemNo"].Visible = false;
                    }
                    if(gridListe.Columns["Tarih"] != null)
                    {
                        gridListe.Columns["Tarih"].DisplayIndex = 0;
                    }
                    if (gridListe.Columns["IslemTuru"] != null)
                    {
                        gridListe.Columns["IslemTuru"].HeaderText = "İşlem Türü";
                        gridListe.Columns["IslemTuru"].DisplayIndex = 1;
                    }
                    if (gridListe.Columns["KarsiTaraf"] != null)
                    {
                        gridListe.Columns["KarsiTaraf"].HeaderText = "İlgili Hesap";
                        gridListe.Columns["KarsiTaraf"].DisplayIndex = 2;

                    }
                    if (gridListe.Columns["Aciklama"] != null)
                    {
                        gridListe.Columns["Aciklama"].HeaderText = "Açıklama";
                        gridListe.Columns["Aciklama"].DisplayIndex = 3;

                    }
                    if (gridListe.Columns["Giren"] != null)
                    {
                        gridListe.Columns["Giren"].DisplayIndex = 4;
                        gridListe.Columns["Giren"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                        gridListe.Columns["Giren"].DefaultCellStyle.Format = "N2";

                    }
                    if (gridListe.Columns["Cikan"] != null)
                    {
                        gridListe.Columns["Cikan"].HeaderText = "Çıkan";
                        gridListe.Columns["Cikan"].DisplayIndex = 5;
                        gridListe.Columns["Cikan"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                        gridListe.Columns["Cikan"].DefaultCellStyle.Format = "N2";

                    }
                    if (gridListe.Columns["Kullanici"] != null)
                    {
                        gridListe.Columns["Kullanici"].HeaderText = "Kullanıcı";
                        gridListe.Columns["Kullanici"].DisplayIndex = 6;
                        gridListe.Columns["Kullanici"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                        gridListe.Columns["Kullanici"].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;

                    }

                    gridListe.CellBorderStyle = DataGridViewCellBorderStyle.Single;
                    gridListe.GridColor = Color.DarkGray;
                    gridListe.EnableHeadersVisualStyles = false;
                }

            }
        }
        private void gridListe_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        /// <summary>
        /// Colors rows by index parity: even rows LightGray, odd rows White.
        /// </summary>
        private void gridListe_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {
            if (e.RowIndex % 2 == 0)
            {
                gridListe.Rows[e.RowIndex].DefaultCellStyle.BackColor = Color.LightGray;
            }
            else
            {
                gridListe.Rows[e.RowIndex].DefaultCellStyle.BackColor = Color.White;
            }
        }

        /// <summary>
        /// Attached to `RowPrePaint` in the designer, it sets each row's own back color just before
        /// painting. With zero-based indices, row 0 is LightGray, row 1 White and row 2 LightGray,
        /// and the row style takes precedence over `RowsDefaultCellStyle`. Selected rows still use
        /// the Silver selection color from the designer.
        /// </summary>
        private void gridListe_RowPrePaint_1(object sender, DataGridViewRowPrePaintEventArgs e)
        {
            if (e.RowIndex % 2 == 0)
            {
                gridListe.Rows[e.RowIndex].DefaultCellStyle.BackColor = Color.LightGray;
            }
            else
            {
                gridListe.Rows[e.RowIndex].DefaultCellStyle.BackColor = Color.White;
            }
        }

        /// <summary>
        /// Subscribed in the designer but does nothing, so cell display comes only from the column
        /// styles set in Load.
        /// </summary>
        private void gridListe_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {

        }
    }
}
