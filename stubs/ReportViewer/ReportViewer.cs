// Stand-in for Microsoft.Reporting.WinForms.ReportViewer (Microsoft ReportViewer for WinForms),
// which is not served here. Only the members the program calls. It renders no RDLC layout: it
// shows the report's parameters and the rows of its data sources in a plain grid.
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace Microsoft.Reporting.WinForms
{
    public enum ProcessingMode { Local, Remote }

    public class ReportDataSource
    {
        public ReportDataSource(string name, object value) { Name = name; Value = value; }
        public string Name { get; set; }
        public object Value { get; set; }
    }

    public class ReportParameter
    {
        public ReportParameter(string name, string value) { Name = name; Values = new List<string> { value }; }
        public string Name { get; set; }
        public List<string> Values { get; }
    }

    public class LocalReport
    {
        public string ReportPath { get; set; }
        public Collection<ReportDataSource> DataSources { get; } = new Collection<ReportDataSource>();
        public List<ReportParameter> Parameters { get; } = new List<ReportParameter>();

        public void SetParameters(IEnumerable<ReportParameter> parameters)
        {
            foreach (ReportParameter p in parameters)
            {
                Parameters.RemoveAll(x => x.Name == p.Name);
                Parameters.Add(p);
            }
        }
    }

    public class ServerReport
    {
        public string BearerToken { get; set; }
    }

    public class ReportViewer : UserControl
    {
        private readonly Label baslik = new Label { Dock = DockStyle.Top, AutoSize = true };
        private readonly DataGridView tablo = new DataGridView
        {
            Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false,
            AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill
        };

        public ReportViewer()
        {
            Controls.Add(tablo);
            Controls.Add(baslik);
        }

        public ProcessingMode ProcessingMode { get; set; }
        public LocalReport LocalReport { get; } = new LocalReport();
        public ServerReport ServerReport { get; } = new ServerReport();

        /// <summary>Shows the report path, the parameters and the first data source's rows.</summary>
        public void RefreshReport()
        {
            baslik.Text = System.IO.Path.GetFileName(LocalReport.ReportPath) + "\r\n" + string.Join("\r\n",
                LocalReport.Parameters.Select(p => p.Name + ": " + string.Join(", ", p.Values)));
            ReportDataSource kaynak = LocalReport.DataSources.FirstOrDefault();
            tablo.DataSource = kaynak?.Value as DataTable;
        }
    }
}
