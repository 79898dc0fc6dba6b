// Stand-in for the Crystal Reports engine (CrystalDecisions.CrystalReports.Engine and
// CrystalDecisions.Shared, not served by any registry): the members the Artículo 69 screen's PDF
// buttons call. A report document loads a .rpt path (a missing file is refused), keeps its
// parameters, and ExportToDisk writes a plain one-page PDF that names the report and lists its
// parameters (the report's layout is not rendered).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace CrystalDecisions.Shared
{
    public enum ExportFormatType { NoFormat, CrystalReport, RichText, WordForWindows, Excel, PortableDocFormat }
}

namespace CrystalDecisions.CrystalReports.Engine
{
    public class ReportDocument : IDisposable
    {
        string m_fileName;
        readonly Dictionary<string, object> m_parameters = new Dictionary<string, object>();

        public void Load(string filename)
        {
            if (!File.Exists(filename)) throw new FileNotFoundException("No se puede cargar el reporte.", filename);
            m_fileName = filename;
        }

        public void SetParameterValue(string name, object val)
        {
            m_parameters[name] = val;
        }

        public void ExportToDisk(CrystalDecisions.Shared.ExportFormatType formatType, string fileName)
        {
            if (m_fileName == null) throw new InvalidOperationException("No se ha cargado el reporte.");
            // Any format but PDF throws NotSupportedException in this stub, unlike Crystal
            // Reports, which also exports Word, Excel and RichText.
            if (formatType != CrystalDecisions.Shared.ExportFormatType.PortableDocFormat) throw new NotSupportedException(formatType.ToString());

            List<string> lines = new List<string> { "Reporte: " + Path.GetFileName(m_fileName) };
            lines.AddRange(m_parameters.Select(p => p.Key + " = " + p.Value));
            StringBuilder text = new StringBuilder("BT /F1 12 Tf 50 780 Td 16 TL\n");
            foreach (string line in lines)
                text.Append('(').Append(line.Replace("\\", "\\\\").Replace("(", "\\(").Replace(")", "\\)")).Append(") '\n");
            text.Append("ET");

            Encoding latin1 = Encoding.GetEncoding("ISO-8859-1");
            string[] objects =
            {
                "<< /Type /Catalog /Pages 2 0 R >>",
                "<< /Type /Pages /Kids [3 0 R] /Count 1 >>",
                "<< /Type /Page /Parent 2 0 R /MediaBox [0 0 612 792] /Resources << /Font << /F1 5 0 R >> >> /Contents 4 0 R >>",
                "<< /Length " + latin1.GetByteCount(text.ToString()) + " >>\nstream\n" + text + "\nendstream",
                "<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica /Encoding /WinAnsiEncoding >>"
            };
            StringBuilder pdf = new StringBuilder("%PDF-1.4\n");
            List<int> offsets = new List<int>();
            for (int i = 0; i < objects.Length; i++)
            {
                offsets.Add(latin1.GetByteCount(pdf.ToString()));
                pdf.Append(i + 1).Append(" 0 obj\n").Append(objects[i]).Append("\nendobj\n");
            }
            int xref = latin1.GetByteCount(pdf.ToString());
            pdf.Append("xref\n0 ").Append(objects.Length + 1).Append("\n0000000000 65535 f \n");
            foreach (int offset in offsets) pdf.Append(offset.ToString("D10")).Append(" 00000 n \n");
            pdf.Append("trailer\n<< /Size ").Append(objects.Length + 1).Append(" /Root 1 0 R >>\nstartxref\n").Append(xref).Append("\n%%EOF\n");
            File.WriteAllBytes(fileName, latin1.GetBytes(pdf.ToString()));
        }

        /// <summary>
        /// Empty in this stub, whereas the Crystal Reports ReportDocument releases the loaded
        /// report's engine resources here.
        /// </summary>
        public void Dispose()
        {
        }
    }
}
