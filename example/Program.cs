// dotnet run --project example -- <report file> <pdf|excel|xml|html40> <output path> [parameter value ...]
using System;
using System.Data;
using CrystalDecisions.Web;
using Print.Crystal.Reports;

DataSet ds = new DataSet();
DataTable rpt = ds.Tables.Add("rptTable");
foreach (string column in new[] { "rpt_path", "user_id", "password", "db_server", "database_name", "outpat_type", "output_path" })
    rpt.Columns.Add(column);
// Logon values are fixed; only the report file, output type and output path come from the
// arguments.
rpt.Rows.Add(args[0], "report", "report", "localhost", "sales", args[1], args[2]);
DataTable parma = ds.Tables.Add("parmaTable");
parma.Columns.Add("parameter_order");
parma.Columns.Add("parameter_name");
for (int i = 3; i < args.Length; i++)
    parma.Rows.Add(i - 2, args[i]);
CrystalReportViewer crv = new CrystalReportViewer();
ReportTest.GetReport(ds, crv);
Console.WriteLine("The viewer shows " + crv.ReportSource + " of " + args[0]);
