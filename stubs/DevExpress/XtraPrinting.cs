// Stand-in for the DevExpress WinForms suite (not served by any registry): DevExpress.XtraPrinting.
// The options of the grid's .xlsx and .xls exports, kept as plain values.

namespace DevExpress.XtraPrinting
{
    public enum TextExportMode { Value, Text }
    public enum XlsxExportMode { SingleFile, SingleFilePageByPage, DifferentFiles }

    public partial class XlsxExportOptions
    {
        public XlsxExportOptions(TextExportMode textExportMode) { TextExportMode = textExportMode; }
        public TextExportMode TextExportMode { get; set; }
        public XlsxExportMode ExportMode { get; set; }
    }

    public partial class XlsExportOptionsEx
    {
        public DevExpress.Export.ExportType ExportType { get; set; }
    }
}
