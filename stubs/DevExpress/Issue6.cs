// Stand-in for the DevExpress WinForms suite (not served by any registry): the grid's export to
// Excel that the Artículo 69 screen's e-mail writes its attachment with (ClosedXML, served).
using System.Collections.Generic;
using System.Data;
using System.Linq;
using ClosedXML.Excel;
using DevExpress.XtraGrid.Columns;

namespace DevExpress.XtraGrid.Views.Grid
{
    public partial class GridView
    {
        /// <summary>Writes the visible columns (captions on the first line) and the data rows to
        /// an Excel workbook.</summary>
        public void ExportToXlsx(string filePath)
        {
            GridControl?.PostEditor();
            List<GridColumn> columns = Columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex).ToList();
            using (XLWorkbook book = new XLWorkbook())
            {
                IXLWorksheet sheet = book.Worksheets.Add(string.IsNullOrEmpty(Name) ? "Hoja1" : Name);
                for (int c = 0; c < columns.Count; c++)
                    sheet.Cell(1, c + 1).Value = columns[c].GetCaption();
                int line = 2;
                for (int h = 0; h < RowCount; h++)
                {
                    DataRow row = GetDataRow(h);
                    if (row == null) continue;
                    for (int c = 0; c < columns.Count; c++)
                    {
                        if (!row.Table.Columns.Contains(columns[c].FieldName)) continue;
                        object value = row[columns[c].FieldName];
                        sheet.Cell(line, c + 1).Value = XLCellValue.FromObject(value == System.DBNull.Value ? null : value);
                    }
                    line++;
                }
                book.SaveAs(filePath);
            }
        }
    }
}
