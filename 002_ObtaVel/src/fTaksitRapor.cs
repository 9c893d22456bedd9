/*
 * Shows a local RDLC report in a form-filling ReportViewer, fed by a DataTable the caller
 * supplies. The caller sets the public properties before the form loads. The Load handler then
 * finds the report file, checks that the table has four required columns with exact types, binds
 * the table under the data-set name, applies any string parameters and refreshes the viewer. Each
 * failure shows a message box and stops loading instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;

namespace ObtaVel
{
    public class fTaksitRapor : Form
    {
        private System.ComponentModel.IContainer components;
        private ReportViewer reportViewer1;

        // 📌 Dışarıdan atayacağınız özellikler
        public string RaporYolu { get; set; }                  // örn: "rpTaksit.rdlc"
        /// <summary>
        /// Must match the dataset name inside the RDLC. If it is null or whitespace, Load writes
        /// "dsTaksit" back into this property.
        /// </summary>
        public string DataSetAdi { get; set; }                 // örn: "dsTaksit"
        public DataTable DataTablosu { get; set; }             // kaynak data
        /// <summary>
        /// Each value is passed as a single string, and a null value becomes an empty string. A
        /// null or empty dictionary skips SetParameters entirely.
        /// </summary>
        public Dictionary<string, string> Parametreler { get; set; } // opsiyonel parametreler

        public fTaksitRapor()
        {
            InitializeComponent();
        }

        private void fTaksitRapor_Load(object sender, EventArgs e)
        {
            try
            {
                // ✔ Local Report Mode
                reportViewer1.ProcessingMode = ProcessingMode.Local;
                // Clears existing sources so the table added later is the only one bound.
                reportViewer1.LocalReport.DataSources.Clear();

                // ✔ Rapor dosya yolu (uygulama ile aynı klasörde)
                string fileName = string.IsNullOrWhiteSpace(RaporYolu) ? "rpTaksit.rdlc" : RaporYolu;
                // Path.Combine returns RaporYolu unchanged when it is rooted, so an absolute path
                // bypasses the startup folder.
                string fullPath = Path.Combine(Application.StartupPath, fileName);

                if (!File.Exists(fullPath))
                {
                    MessageBox.Show("❌ RDLC dosyası bulunamadı:\n" + fullPath);
                    return;
                }

                reportViewer1.LocalReport.ReportPath = fullPath;

                // ✔ DataTable boş mu?
                if (DataTablosu == null || DataTablosu.Columns.Count == 0)
                {
                    // A table that has columns but zero rows passes this check. Only a null table
                    // or one with no columns stops here.
                    MessageBox.Show("❌ Rapor veri tablosu boş.", "Uyarı", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                // ✔ Şema doğrulaması (rapor alanlarıyla uyum için)
                var expected = new (string ColName, Type ColType)[]
                {
            ("Tarih",     typeof(DateTime)),
            ("Aciklama",  typeof(string)),
            ("TaksitNo",  typeof(int)),
            ("Tutar",     typeof(decimal))
                };

                // Errors are collected for every column before reporting, so a table missing both
                // TaksitNo and Tutar yields one message with two lines.
                var errors = new StringBuilder();
                foreach (var expectedCol in expected)
                {
                    if (!DataTablosu.Columns.Contains(expectedCol.ColName))
                    {
                        errors.AppendLine($"Eksik kolon: {expectedCol.ColName}");
                    }
                    else
                    {
                        var col = DataTablosu.Columns[expectedCol.ColName];
                        // Types must match exactly. A TaksitNo column typed Int64, or a Tutar
                        // column typed Double, fails even though the values would convert. Extra
                        // columns are ignored.
                        if (col.DataType != expectedCol.ColType)
                            errors.AppendLine($"Tip uyuşmazlığı: {expectedCol.ColName} -> {col.DataType.Name} (beklenen {expectedCol.ColType.Name})");
                    }
                }

                if (errors.Length > 0)
                {
                    MessageBox.Show("❌ DataTable şema hatası:\n" + errors.ToString());
                    return;
                }

                // Kolon adlarını listele – tanı amaçlı
                string cols = string.Join(", ", DataTablosu.Columns.Cast<DataColumn>()
                    .Select(c => $"{c.ColumnName}:{c.DataType.Name}"));

                // ✔ DataSetAdi boşsa varsayılan verelim
                if (string.IsNullOrWhiteSpace(DataSetAdi)) DataSetAdi = "dsTaksit";

                // ✔ DataSource ekle (RDLC içindeki adla birebir aynı olmalı!)
                reportViewer1.LocalReport.DataSources.Add(new ReportDataSource(DataSetAdi, DataTablosu));

                // ✔ Parametreler varsa ekle
                if (Parametreler != null && Parametreler.Count > 0)
                {
                    // Keys must name parameters defined in the report. An unknown name makes
                    // SetParameters throw, which the catch below turns into a message.
                    var rp = Parametreler.Select(kv => new ReportParameter(kv.Key, kv.Value ?? "")).ToArray();
                    reportViewer1.LocalReport.SetParameters(rp);
                }

                // ✔ Önizleme
                reportViewer1.RefreshReport();
            }
            catch (Exception ex)
            {
                // Only the outer message and one level of InnerException are shown. Deeper causes
                // are dropped.
                var sb = new StringBuilder();
                sb.AppendLine("❌ Rapor yüklenirken hata oluştu:");
                sb.AppendLine(ex.Message);
                if (ex.InnerException != null) sb.AppendLine("Inner: " + ex.InnerException.Message);
                MessageBox.Show(sb.ToString());
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Hooks fTaksitRapor_Load here, so the report is built when the form first loads, after
        /// the caller has set the properties.
        /// </summary>
        private void InitializeComponent()
        {
            this.reportViewer1 = new ReportViewer();
            this.SuspendLayout();
            // 
            // reportViewer1
            // 
            this.reportViewer1.Dock = DockStyle.Fill;
            this.reportViewer1.Location = new Point(0, 0);
            this.reportViewer1.Name = "reportViewer1";
            this.reportViewer1.ServerReport.BearerToken = null;
            this.reportViewer1.Size = new Size(800, 450);
            this.reportViewer1.TabIndex = 0;
            // 
            // fTaksitRapor
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(800, 450);
            this.Controls.Add(this.reportViewer1);
            this.Name = "fTaksitRapor";
            this.Text = "fTaksitRapor";
            this.Load += new EventHandler(this.fTaksitRapor_Load);
            this.ResumeLayout(false);
        }
    }
}
