using System.Drawing;
using System.Windows.Forms;

namespace ObtaVel
{
    /// <summary>
    /// The one shape of the account-movement screens CariIslem, BankaIslem, KKIslem and PersIslem:
    /// the account's name and current balance above its ledger rows in date order, read-only.
    /// </summary>
    public class HesapHareketleri : Form
    {
        protected readonly Label lHesap = new Label
        {
            Dock = DockStyle.Top, Height = 36, Padding = new Padding(12, 0, 0, 0), BackColor = Color.LightGray,
            TextAlign = ContentAlignment.MiddleLeft, Font = new Font("Microsoft Sans Serif", 12F)
        };

        protected readonly DataGridView gridHareketler = new DataGridView
        {
            Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, AllowUserToDeleteRows = false,
            RowHeadersVisible = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect,
            AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill, BackgroundColor = SystemColors.Control
        };

        public HesapHareketleri()
        {
            // Mono takes an unset ForeColor as empty and draws no text.
            gridHareketler.DefaultCellStyle.ForeColor = SystemColors.ControlText;
            Controls.Add(gridHareketler);
            Controls.Add(lHesap);
        }

        /// <summary>
        /// satirlar: the account's ledger rows as Tarih, IslemTuru, Aciklama, Borclar, Alacaklar, Kullanici.
        /// </summary>
        protected void Goster(string hesapAd, double? bakiye, string kullanici, object satirlar)
        {
            lHesap.Text = hesapAd + "   Bakiye: " + (bakiye ?? 0).ToString("N2") + "   Kullanıcı: " + kullanici;
            gridHareketler.DataSource = satirlar;
            gridHareketler.Columns["IslemTuru"].HeaderText = "İşlem Türü";
            gridHareketler.Columns["Aciklama"].HeaderText = "Açıklama";
            gridHareketler.Columns["Borclar"].HeaderText = "Borç";
            gridHareketler.Columns["Alacaklar"].HeaderText = "Alacak";
            gridHareketler.Columns["Kullanici"].HeaderText = "Kullanıcı";
            foreach (var ad in new[] { "Borclar", "Alacaklar" })
            {
                gridHareketler.Columns[ad].DefaultCellStyle.Format = "N2";
                gridHareketler.Columns[ad].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            }
        }
    }
}
