// Stand-in for the DevExpress WinForms suite (not served by any registry): the members of the grid
// that the Paper screen (xANP100017) calls besides those of the shared files. A view grouped by
// its first SortInfo column (GroupCount 1) answers group rows (handles -1, -2, ...) and their
// children; unbound Boolean columns show as check boxes whose values come from
// CustomUnboundColumnData; RowCellStyle colours single cells; ExportToXlsx writes the view's
// rows with ClosedXML.
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using ClosedXML.Excel;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace DevExpress.Data
{
    public enum UnboundColumnType { Bound, Integer, Decimal, DateTime, String, Boolean, Object }
}

namespace DevExpress.Export
{
    public enum ExportType { Default, DataAware, WYSIWYG }

    public static partial class ExportSettings
    {
        public static ExportType DefaultExportType { get; set; }
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public enum BorderStyles { Default, NoBorder, Simple, Flat, HotFlat, UltraFlat, Style3D, Office2003 }
}

namespace DevExpress.XtraGrid.Columns
{
    public partial class GridColumn
    {
        public UnboundColumnType UnboundType { get; set; }
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    public partial class RowCellStyleEventArgs : EventArgs
    {
        public RowCellStyleEventArgs(int rowHandle, GridColumn column, object cellValue)
        {
            RowHandle = rowHandle;
            Column = column;
            CellValue = cellValue;
        }

        public int RowHandle { get; }
        public GridColumn Column { get; }
        public object CellValue { get; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
    }

    public delegate void RowCellStyleEventHandler(object sender, RowCellStyleEventArgs e);

    public partial class CustomColumnDataEventArgs : EventArgs
    {
        public CustomColumnDataEventArgs(GridColumn column, int listSourceRowIndex, object row, object value, bool isGetData)
        {
            Column = column;
            ListSourceRowIndex = listSourceRowIndex;
            Row = row;
            Value = value;
            IsGetData = isGetData;
        }

        public GridColumn Column { get; }
        public int ListSourceRowIndex { get; }
        public object Row { get; }
        public object Value { get; set; }
        public bool IsGetData { get; }
        public bool IsSetData { get { return !IsGetData; } }
    }

    public delegate void CustomColumnDataEventHandler(object sender, CustomColumnDataEventArgs e);
}

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
    /// <summary>Layout information of a grid view; the stand-in keeps none.</summary>
    public partial class GridViewInfo
    {
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public partial class GridOptionsPrint
    {
        public bool PrintFooter { get; set; } = true;
        public bool UsePrintStyles { get; set; } = true;
        public bool AutoWidth { get; set; } = true;
        public bool ExpandAllDetails { get; set; }
        public bool ExpandAllGroups { get; set; } = true;
    }

    public partial class GridOptionsBehavior
    {
        public bool AutoPopulateColumns { get; set; } = true;
    }

    public partial class GridView
    {
        RowCellStyleEventHandler m_rowCellStyle;
        CustomColumnDataEventHandler m_unboundData;
        bool m_hooked;

        public GridOptionsPrint OptionsPrint { get; } = new GridOptionsPrint();
        public BorderStyles BorderStyle { get; set; }

        /// <summary>Raised for each cell before it is painted; the BackColor and ForeColor set in
        /// its Appearance colour that cell.</summary>
        public event RowCellStyleEventHandler RowCellStyle
        {
            add { Hook(); m_rowCellStyle += value; }
            remove { m_rowCellStyle -= value; }
        }

        /// <summary>Asks for (IsGetData) and hands over (IsSetData) the values of unbound columns.</summary>
        public event CustomColumnDataEventHandler CustomUnboundColumnData
        {
            add { Hook(); m_unboundData += value; }
            remove { m_unboundData -= value; }
        }

        /// <summary>Number of data rows (group rows not counted).</summary>
        public int DataRowCount
        {
            get { DataGridView g = Grid; return g == null ? 0 : g.Rows.Count; }
        }

        public bool IsDataRow(int rowHandle)
        {
            return rowHandle >= 0 && rowHandle < DataRowCount;
        }

        public bool IsGroupRow(int rowHandle)
        {
            return rowHandle < 0 && -rowHandle <= Groups().Count;
        }

        /// <summary>The data row's DataRowView; null for a group row or no row.</summary>
        public object GetRow(int rowHandle)
        {
            return IsDataRow(rowHandle) ? Grid.Rows[rowHandle].DataBoundItem : null;
        }

        public object GetRowCellValue(int rowHandle, GridColumn column)
        {
            return GetRowCellValue(rowHandle, column.FieldName);
        }

        public void SetRowCellValue(int rowHandle, string fieldName, object value)
        {
            DataRow row = GetDataRow(rowHandle);
            if (row != null) row[fieldName] = value ?? DBNull.Value;
        }

        public void SetRowCellValue(int rowHandle, GridColumn column, object value)
        {
            SetRowCellValue(rowHandle, column.FieldName, value);
        }

        public void PostEditor()
        {
            GridControl?.PostEditor();
        }

        public GridViewInfo GetViewInfo()
        {
            return new GridViewInfo();
        }

        /// <summary>The column the view is grouped by: the first of SortInfo while GroupCount is
        /// set (one grouping level).</summary>
        GridColumn GroupColumn
        {
            get { return GroupCount > 0 && SortInfo.Count > 0 ? SortInfo[0].Column : null; }
        }

        /// <summary>The data row handles of each group, groups in the order their first row shows.</summary>
        List<List<int>> Groups()
        {
            List<List<int>> groups = new List<List<int>>();
            GridColumn column = GroupColumn;
            if (column == null || Grid == null) return groups;
            Dictionary<string, List<int>> byKey = new Dictionary<string, List<int>>();
            for (int h = 0; h < DataRowCount; h++)
            {
                string key = Convert.ToString(GetRowCellValue(h, column.FieldName));
                if (!byKey.TryGetValue(key, out List<int> children))
                {
                    children = new List<int>();
                    byKey.Add(key, children);
                    groups.Add(children);
                }
                children.Add(h);
            }
            return groups;
        }

        /// <summary>Number of group rows, each shown above its children.</summary>
        int GroupRowCount
        {
            get { return Groups().Count; }
        }

        public int GetChildRowCount(int groupRowHandle)
        {
            return IsGroupRow(groupRowHandle) ? Groups()[-groupRowHandle - 1].Count : 0;
        }

        public int GetChildRowHandle(int groupRowHandle, int childIndex)
        {
            if (!IsGroupRow(groupRowHandle)) return InvalidRowHandle;
            List<int> children = Groups()[-groupRowHandle - 1];
            return childIndex >= 0 && childIndex < children.Count ? children[childIndex] : InvalidRowHandle;
        }

        /// <summary>Handle of the row shown at that index: each group row, then its children.</summary>
        public int GetVisibleRowHandle(int rowVisibleIndex)
        {
            List<List<int>> groups = Groups();
            if (groups.Count == 0) return rowVisibleIndex >= 0 && rowVisibleIndex < DataRowCount ? rowVisibleIndex : InvalidRowHandle;
            int index = 0;
            for (int i = 0; i < groups.Count; i++)
            {
                if (index++ == rowVisibleIndex) return -i - 1;
                foreach (int h in groups[i])
                    if (index++ == rowVisibleIndex) return h;
            }
            return InvalidRowHandle;
        }

        /// <summary>Writes the visible bound columns (captions on the first line) and the data rows
        /// to an Excel workbook.</summary>
        public void ExportToXlsx(string filePath)
        {
            PostEditor();
            List<GridColumn> columns = Columns.Where(c => c.Visible && c.UnboundType == UnboundColumnType.Bound).OrderBy(c => c.VisibleIndex).ToList();
            using (XLWorkbook book = new XLWorkbook())
            {
                IXLWorksheet sheet = book.Worksheets.Add(string.IsNullOrEmpty(Name) ? "Hoja1" : Name);
                for (int c = 0; c < columns.Count; c++)
                    sheet.Cell(1, c + 1).Value = columns[c].GetCaption();
                for (int h = 0; h < DataRowCount; h++)
                {
                    DataRow row = GetDataRow(h);
                    for (int c = 0; c < columns.Count; c++)
                    {
                        if (row == null || !row.Table.Columns.Contains(columns[c].FieldName)) continue;
                        object value = row[columns[c].FieldName];
                        sheet.Cell(h + 2, c + 1).Value = XLCellValue.FromObject(value == DBNull.Value ? null : value);
                    }
                }
                book.SaveAs(filePath);
            }
        }

        /// <summary>Joins the DataGridView's events that the unbound columns and RowCellStyle
        /// need. Subscribe after the view is the grid control's MainView, as the designers do.</summary>
        void Hook()
        {
            DataGridView g = Grid;
            if (m_hooked || g == null) return;
            m_hooked = true;
            g.DataBindingComplete += delegate { ShowUnboundColumns(); };
            g.CellValueNeeded += Grid_CellValueNeeded;
            g.CellValuePushed += Grid_CellValuePushed;
            g.CellFormatting += Grid_CellFormatting;
            g.CurrentCellDirtyStateChanged += delegate
            {
                if (g.IsCurrentCellDirty && UnboundColumn(g.CurrentCell.ColumnIndex) != null) g.CommitEdit(DataGridViewDataErrorContexts.Commit);
            };
        }

        GridColumn UnboundColumn(int columnIndex)
        {
            DataGridViewColumn dc = columnIndex >= 0 ? Grid.Columns[columnIndex] : null;
            return dc == null ? null : Columns.Find(c => c.UnboundType != UnboundColumnType.Bound && "unbound" + c.FieldName == dc.Name);
        }

        /// <summary>Adds a check box column for each unbound Boolean column at its place, named by
        /// its field as the shared column handling finds it.</summary>
        void ShowUnboundColumns()
        {
            DataGridView g = Grid;
            foreach (GridColumn c in Columns.Where(c => c.UnboundType == UnboundColumnType.Boolean))
            {
                if (g.Columns["unbound" + c.FieldName] != null) continue;
                DataGridViewColumn dc = new DataGridViewCheckBoxColumn { Name = "unbound" + c.FieldName, DataPropertyName = c.FieldName, HeaderText = c.GetCaption(), Width = 50, Visible = c.Visible };
                g.Columns.Insert(Math.Max(0, Math.Min(c.VisibleIndex, g.Columns.Count)), dc);
                g.VirtualMode = true;
            }
        }

        void Grid_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            GridColumn c = UnboundColumn(e.ColumnIndex);
            if (c == null || !IsDataRow(e.RowIndex)) return;
            CustomColumnDataEventArgs args = new CustomColumnDataEventArgs(c, e.RowIndex, GetRow(e.RowIndex), null, true);
            m_unboundData?.Invoke(this, args);
            e.Value = args.Value ?? false;
        }

        void Grid_CellValuePushed(object sender, DataGridViewCellValueEventArgs e)
        {
            GridColumn c = UnboundColumn(e.ColumnIndex);
            if (c == null || !IsDataRow(e.RowIndex)) return;
            m_unboundData?.Invoke(this, new CustomColumnDataEventArgs(c, e.RowIndex, GetRow(e.RowIndex), e.Value, false));
        }

        void Grid_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (m_rowCellStyle == null || !IsDataRow(e.RowIndex) || e.ColumnIndex < 0) return;
            GridColumn c = Columns[Grid.Columns[e.ColumnIndex].DataPropertyName];
            if (c == null) return;
            RowCellStyleEventArgs args = new RowCellStyleEventArgs(e.RowIndex, c, e.Value);
            m_rowCellStyle(this, args);
            if (!args.Appearance.BackColor.IsEmpty) e.CellStyle.BackColor = e.CellStyle.SelectionBackColor = args.Appearance.BackColor;
            if (!args.Appearance.ForeColor.IsEmpty) e.CellStyle.ForeColor = e.CellStyle.SelectionForeColor = args.Appearance.ForeColor;
        }
    }
}
