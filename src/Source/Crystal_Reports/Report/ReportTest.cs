/*
 * Loads a Crystal Reports report described by a DataSet, logs it on to its database, fills its
 * parameters, attaches it to a web viewer and exports it to a file. GetReport reads the report
 * path, logon and output settings from the first row of "rptTable" and the parameters from the
 * rows of "parmaTable", so both tables must be present.
 */
using System;
using System.Data;
using System.Collections ;
using CrystalDecisions.CrystalReports.Engine;


namespace Print.Crystal.Reports
{
    /// <summary>
    /// dataset 중에서 report 관리
    /// </summary>
    public class ReportTest
    {
        public ReportTest()
        {
        }

        /// <summary>
        /// Only row 0 of "rptTable" is read; an empty table makes the indexer throw.
        /// </summary>
        public static void GetReport(DataSet ds, CrystalDecisions.Web.CrystalReportViewer crv)
        {


            //make connection
            //rpt_table
            string reportPath =  ds.Tables["rptTable"].Rows[0]["rpt_path"].ToString();
            string userId       = ds.Tables["rptTable"].Rows[0]["user_id"].ToString();
            string password   = ds.Tables["rptTable"].Rows[0]["password"].ToString();
            string dbServer  = ds.Tables["rptTable"].Rows[0]["db_server"].ToString();
            string dbName      = ds.Tables["rptTable"].Rows[0]["database_name"].ToString();

            //param_table
            Hashtable parameterHash = new Hashtable();

            foreach (DataRow dr in ds.Tables["parmaTable"].Rows)
            {
                // Keys come from parameter_order, so a repeated order value makes Hashtable.Add
                // throw.
                parameterHash.Add(dr["parameter_order"],dr["parameter_name"]);
            }

            //define report type and output path
            string     outputType              = ds.Tables["rptTable"].Rows[0]["outpat_type"].ToString();
            string     outputPath             = ds.Tables["rptTable"].Rows[0]["output_path"].ToString();

            //make report document
            ReportDocument    loadReport = new ReportDocument();
            loadReport.Load(reportPath);
            loadReport.SetDatabaseLogon(userId,password,dbServer,dbName);

            //ready to paramater
            foreach (DictionaryEntry de in parameterHash)
            {
                // Each parameter is set by name, built from its order, such as order 1 giving
                // "@p1", so the Hashtable's iteration order does not matter.
                loadReport.SetParameterValue("@p" + de.Key.ToString(),de.Value);
            }

            //set report source
            crv.ReportSource = loadReport;

            //choose outputtype
            try
            {
                // The type is trimmed but compared case-sensitively; a value matching no branch
                // still leaves the viewer bound, but nothing is exported.
                if (outputType.Trim().Equals("pdf"))
                {
                    // The extension is appended to the stored path, so "report" becomes
                    // "report.pdf".
                    outputPath += ".pdf";
                    loadReport.ExportToDisk(CrystalDecisions.Shared.ExportFormatType.PortableDocFormat, outputPath);
                }
                else if (outputType.Trim().Equals("excel"))
                {
                    outputPath += ".xls";
                    loadReport.ExportToDisk(CrystalDecisions.Shared.ExportFormatType.Excel, outputPath);
                }
                else if (outputType.Trim().Equals("xml"))
                {
                    outputPath += ".xml";
                    loadReport.ExportToDisk(CrystalDecisions.Shared.ExportFormatType.Xml, outputPath);
                }
                else if (outputType.Trim().Equals("html40"))
                {
                    outputPath += ".html";
                    loadReport.ExportToDisk(CrystalDecisions.Shared.ExportFormatType.HTML40, outputPath);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }
    }
}
