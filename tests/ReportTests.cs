using System.Data;
using System.IO;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Web;
using Print.Crystal.Reports;
using Xunit;

public class ReportTests
{
    [Theory]
    [InlineData("pdf", ".pdf", "PortableDocFormat")]
    [InlineData("excel", ".xls", "Excel")]
    [InlineData("xml", ".xml", "Xml")]
    [InlineData(" html40 ", ".html", "HTML40")]
    [InlineData("doc", null, null)]
    [InlineData("pdf", null, "")]
    public void GetReportShowsAndExports(string outputType, string extension, string format)
    {
        string dir = Directory.CreateTempSubdirectory().FullName;
        DataSet ds = new DataSet();
        DataTable parma = ds.Tables.Add("parmaTable");
        parma.Columns.Add("parameter_order");
        parma.Columns.Add("parameter_name");
        parma.Rows.Add("1", "2026");
        parma.Rows.Add("2", "Seoul");
        DataTable rpt = ds.Tables.Add("rptTable");
        foreach (string column in new[] { "rpt_path", "user_id", "password", "db_server", "database_name", "outpat_type", "output_path" })
            rpt.Columns.Add(column);
        // An empty format sends output into a missing "no" folder so the export fails; otherwise
        // Path.Combine skips the empty segment.
        rpt.Rows.Add("sales.rpt", "sa", "secret", "db1", "shop", outputType, Path.Combine(dir, format == "" ? "no" : "", "sales"));
        CrystalReportViewer crv = new CrystalReportViewer();

        Assert.Equal(format == "", Record.Exception(() => ReportTest.GetReport(ds, crv)) != null);

        // Even when the export throws, the viewer must already hold the report.
        Assert.IsType<ReportDocument>(crv.ReportSource);
        if (string.IsNullOrEmpty(format))
        {
            // An unknown type like "doc" must export nothing, without throwing.
            Assert.Empty(Directory.GetFiles(dir));
            return;
        }
        string[] lines = File.ReadAllLines(Path.Combine(dir, "sales" + extension));
        Assert.Equal(format, lines[0]);
        Assert.Contains("sales.rpt", lines);
        Assert.Contains("sa@db1/shop", lines);
        Assert.Contains("@p1 = 2026", lines);
        Assert.Contains("@p2 = Seoul", lines);
    }
}
