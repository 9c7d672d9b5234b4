// Stand-in for the SAP Crystal Reports runtime (Windows-only, served by no registry here).
using System.Collections.Generic;
using System.IO;

namespace CrystalDecisions.Shared
{
    public enum ExportFormatType { PortableDocFormat, Excel, Xml, HTML40 }
}

namespace CrystalDecisions.Web
{
    public class CrystalReportViewer
    {
        public object ReportSource { get; set; }
    }
}

namespace CrystalDecisions.CrystalReports.Engine
{
    public class ReportDocument
    {
        private List<string> lines = new List<string>();

        public void Load(string filename)
        {
            // Records the name only; Crystal Reports throws for a missing file.
            lines.Add(filename);
        }

        public void SetDatabaseLogon(string user, string password, string server, string database)
        {
            lines.Add(user + "@" + server + "/" + database);
        }

        public void SetParameterValue(string name, object val)
        {
            lines.Add(name + " = " + val);
        }

        public void ExportToDisk(CrystalDecisions.Shared.ExportFormatType formatType, string fileName)
        {
            File.WriteAllText(fileName, formatType + "\n" + string.Join("\n", lines));
        }
    }
}
