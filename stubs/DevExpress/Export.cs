// Stand-in for the DevExpress WinForms suite (not served by any registry): DevExpress.Export.
// ExportSettings keeps the default export type as a plain value.

namespace DevExpress.Export
{
    public enum ExportType { Default, DataAware, WYSIWYG }

    public static partial class ExportSettings
    {
        public static ExportType DefaultExportType { get; set; }
    }
}
