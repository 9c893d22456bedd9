/*
 * Runs the discount panel of a sales form, driven through four text boxes: the grand total
 * (tgeneltoplam), a base amount (tIskontorakam), the discount entered (tIskonto) and the final
 * amount after discount (tIskontorakamSon). Calculating, by button or by Enter in the discount
 * box, copies the grand total into the base, applies a percent or cash ("Nakit") discount and
 * writes the final amount. Applying reads that final amount back, checks it against the grand
 * total and appends a negative discount line to the sales grid. Applying or closing resets the
 * three discount boxes to "0" and hides the panel.
 */
using System;
using System.Windows.Forms;

namespace ObtaVel
{
    public partial class fSatis : Form
    {
        /// <summary>
        /// Works only from the final amount, so the calculate step must run first. The discount
        /// line holds the difference between the old grand total and that amount.
        /// </summary>
        private void bIskontoUygula_Click(object sender, EventArgs e)
        {
            // Empty text, the literal "0" and text that is no number are refused; a formatted
            // "0,00" passes.
            double kalan;
            if (tIskontorakamSon.Text != "" && tIskontorakamSon.Text != "0" && double.TryParse(tIskontorakamSon.Text, out kalan))
            {
                double genelToplam;

                // A grand total that does not parse ends the method silently, with no warning and
                // no change.
                if (!double.TryParse(tgeneltoplam.Text, out genelToplam))
                {
                    return;
                }

                // A final amount equal to the total passes this check, but it gives a zero
                // difference below.
                if (genelToplam >= kalan)
                {
                    // The grand total is replaced with the discounted total before the discount
                    // line is built. The total before it is the base, also when the final amount
                    // was typed without calculating.
                    tgeneltoplam.Text = kalan.ToString("N2");
                    double eskitoplam = genelToplam;
                    double kalanfark;
                    // The final amount is parsed a second time here, so iskonto1 equals kalan.
                    // Example: total 150 and final 120 give kalanfark 30.
                    double iskonto1 = double.Parse(tIskontorakamSon.Text);

                    kalanfark = (eskitoplam) - iskonto1;

                    // With a zero difference the grand total text has already been rewritten, but
                    // no row is added and the panel stays open.
                    if (kalanfark > 0)
                    {
                        int son = gridsatislistesi.Rows.Count;
                        gridsatislistesi.Rows.Add();
                        gridsatislistesi.Rows[son].Cells["Barkod"].Value = "1111111111116";
                        gridsatislistesi.Rows[son].Cells["UrunAdi"].Value = "Toplam İndirim Tutarı";
                        gridsatislistesi.Rows[son].Cells["UrunGrup"].Value = "İndirim";
                        gridsatislistesi.Rows[son].Cells["Birim"].Value = "Adet";
                        gridsatislistesi.Rows[son].Cells["Miktar"].Value = 1;
                        gridsatislistesi.Rows[son].Cells["AlisFiyati"].Value = 0;
                        // Price and line total are both negative, so the line lowers the sum by
                        // the discount, for example -30.
                        gridsatislistesi.Rows[son].Cells["Fiyat"].Value = -kalanfark;
                        gridsatislistesi.Rows[son].Cells["KdvTutari"].Value = 0;
                        gridsatislistesi.Rows[son].Cells["Toplam"].Value = -kalanfark;
                        GenelToplam();
                        // Same reset as closing the panel, so the next discount starts from "0".
                        grIskonto.Visible = false;
                        tIskonto.Text = "0";
                        tIskontorakam.Text = "0";
                        tIskontorakamSon.Text = "0";
                    }
                }
                else
                {
                    MessageBox.Show("Tutar Alanı İndirim Alanından Küçük Olamaz ", "Uyarı", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            else
            {
                MessageBox.Show("İndirim Tuttarı Belirtilmemiş", "Uyarı", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void tIskonto_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Lets through digits, backspace (char 8), comma and minus, and drops every other key,
            // including the period. The same filter is used by the next two handlers.
            if (!Char.IsDigit(e.KeyChar) && e.KeyChar != 8 && e.KeyChar != ',' && e.KeyChar != '-')
            {
                e.Handled = true;
            }
        }

        private void tIskontorakam_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!Char.IsDigit(e.KeyChar) && e.KeyChar != 8 && e.KeyChar != ',' && e.KeyChar != '-')
            {
                e.Handled = true;
            }
        }

        private void tIskontorakamSon_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!Char.IsDigit(e.KeyChar) && e.KeyChar != 8 && e.KeyChar != ',' && e.KeyChar != '-')
            {
                e.Handled = true;
            }
        }

        private void bHesapla_Click(object sender, EventArgs e)
        {
            if (tIskontorakamSon.Text == "")
                tIskontorakamSon.Text = "0";

            if (tIskontorakam.Text == "")
                tIskontorakam.Text = "0";

            if (tIskonto.Text == "")
                tIskonto.Text = "0";

            // The base is always overwritten with the current grand total, so anything typed into
            // it is discarded.
            tIskontorakam.Text = tgeneltoplam.Text;

            double ana, kalan, iskonto;
            // Any box that does not parse, such as a grand total with letters, stops the
            // calculation with a warning.
            if (!double.TryParse(tIskontorakam.Text, out ana) || !double.TryParse(tIskontorakamSon.Text, out kalan) || !double.TryParse(tIskonto.Text, out iskonto))
            {
                MessageBox.Show("İndirim Tuttarı Belirtilmemiş", "Uyarı", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            if (cmbIskonto.Text == "%")
            {
                // Example: base 200 with 10 percent gives 200 × 90 / 100 = 180. A percent above
                // 100 gives a negative result, and the apply button is then disabled.
                kalan = (ana) * (100 - iskonto) / 100;
                if (kalan < 0)
                {
                    MessageBox.Show("DİKKAT: Kalan Tutar Sıfırdan Küçük Olamaz Olamaz!", "UYARI", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    bIskontoUygula.Enabled = false;
                }
                else
                {
                    bIskontoUygula.Enabled = true;
                    bIskontoUygula.Focus();
                }
            }
            else if (cmbIskonto.Text == "Nakit")
            {
                // A discount larger than the base disables the apply button. A negative discount
                // raises the amount, and applying then refuses it because the total is smaller
                // than the final amount.
                kalan = ana - iskonto;
                if (ana < iskonto)
                {
                    MessageBox.Show("DİKKAT: İndirim Tutarı Ana Rakamdan Büyük Olamaz!", "UYARI", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    bIskontoUygula.Enabled = false;
                }
                else
                {
                    bIskontoUygula.Enabled = true;
                    bIskontoUygula.Focus();
                }
            }
            // When the discount type is neither "%" nor "Nakit", kalan keeps the parsed
            // final-field value and the apply button state stays as it was.
            tIskontorakamSon.Text = kalan.ToString("N2");
        }

        private void bIskontoKapat_Click(object sender, EventArgs e)
        {
            grIskonto.Visible = false;
            tIskonto.Text = "0";
            tIskontorakam.Text = "0";
            tIskontorakamSon.Text = "0";
        }

        private void focus_Shown(object sender, EventArgs e)
        {
            ActiveControl = tbarkod;
            tbarkod.Select();
        }

        private void bIskontoUygula_KeyDown(object sender, KeyEventArgs e)
        {
        }

        /// <summary>
        /// Pressing Enter in the discount box repeats the calculate button's steps line for line,
        /// so a change to one copy needs the same change in the other.
        /// </summary>
        private void tIskonto_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // These blanks are filled with "0" so that the parse below does not fail on an
                // empty box.
                if (tIskontorakamSon.Text == "")
                    tIskontorakamSon.Text = "0";

                if (tIskontorakam.Text == "")
                    tIskontorakam.Text = "0";

                if (tIskonto.Text == "")
                    tIskonto.Text = "0";

                // As in the button version, the base is reset to the grand total on every Enter.
                tIskontorakam.Text = tgeneltoplam.Text;

                double ana, kalan, iskonto;
                if (!double.TryParse(tIskontorakam.Text, out ana) || !double.TryParse(tIskontorakamSon.Text, out kalan) || !double.TryParse(tIskonto.Text, out iskonto))
                {
                    MessageBox.Show("İndirim Tuttarı Belirtilmemiş", "Uyarı", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                if (cmbIskonto.Text == "%")
                {
                    kalan = (ana) * (100 - iskonto) / 100;
                    if (kalan < 0)
                    {
                        MessageBox.Show("DİKKAT: Kalan Tutar Sıfırdan Küçük Olamaz Olamaz!", "UYARI", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        bIskontoUygula.Enabled = false;
                    }
                    else
                    {
                        bIskontoUygula.Enabled = true;
                        bIskontoUygula.Focus();
                    }
                }
                else if (cmbIskonto.Text == "Nakit")
                {
                    kalan = ana - iskonto;
                    if (ana < iskonto)
                    {
                        MessageBox.Show("DİKKAT: İndirim Tutarı Ana Rakamdan Büyük Olamaz!", "UYARI", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        bIskontoUygula.Enabled = false;
                    }
                    else
                    {
                        bIskontoUygula.Enabled = true;
                        bIskontoUygula.Focus();
                    }
                }
                // The result is written with two decimals and group separators, and the apply step
                // parses it back in that form.
                tIskontorakamSon.Text = kalan.ToString("N2");
            }
        }
    }

    public partial class fSatis : Form
    {
        /// <summary>
        /// Disposes the form's component container, when one exists, only on an explicit dispose,
        /// and then lets the base form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        private void lDepo_Click(object sender, EventArgs e)
        {
        }
    }
}
