// Stand-in for the DevExpress WinForms suite (not served by any registry): DevExpress.XtraGrid.
// GridControl shows and edits its DataSource through a DataGridView; GridView answers the calls
// the forms make on it (row handles are the DataGridView's row indexes). GridView raises RowStyle
// before a row is painted and colours the row with the BackColor the handler sets; RowCellStyle
// colours single cells; its preview field shows as the last column. A view grouped by its first
// SortInfo column (GroupCount 1) answers group rows (handles -1, -2, ...) and their children;
// unbound Boolean columns show as check boxes whose values come from CustomUnboundColumnData;
// ExportToXlsx writes the view's rows with ClosedXML. A grid's detail view (LevelTree node of a
// DataRelation) is a second grid under the main one showing the child rows of the focused row;
// views raise FocusedRowChanged when another row takes the focus, and a click on a column whose
// check editor has CheckedChanged handlers raises it (the handler sets the value).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ClosedXML.Excel;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors.Container;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraPrinting;

namespace DevExpress.XtraGrid
{
    public partial class GridControl : UserControl, ISupportInitialize
    {
        object m_dataSource;
        BaseView m_mainView;

        public GridControl()
        {
            Grid = new DataGridView
            {
                Dock = DockStyle.Fill,
                AutoGenerateColumns = true,
                AllowUserToAddRows = false,
                SelectionMode = DataGridViewSelectionMode.FullRowSelect,
                MultiSelect = false,
                RowHeadersWidth = 24,
            };
            Grid.KeyDown += delegate (object s, KeyEventArgs e) { OnKeyDown(e); };
            Grid.DataBindingComplete += delegate { (m_mainView as GridView)?.ApplyColumns(); };
            NewItemGrid = new DataGridView
            {
                Dock = DockStyle.Top,
                AllowUserToAddRows = false,
                ColumnHeadersVisible = false,
                RowHeadersWidth = 24,
                ScrollBars = ScrollBars.None,
                Visible = false,
            };
            NewItemGrid.KeyDown += delegate (object s, KeyEventArgs e) { if (e.KeyCode == Keys.Enter) AddNewItemRow(); };
            Controls.Add(Grid);
            Controls.Add(NewItemGrid);
        }

        /// <summary>The new item row of a view whose NewItemRowPosition is set: one blank row in
        /// which a user types a record; Enter, or leaving the grid, adds the record to the
        /// source.</summary>
        public DataGridView NewItemGrid { get; }

        void ShowNewItemRow()
        {
            GridView view = m_mainView as GridView;
            NewItemGrid.Visible = view != null && view.OptionsView.NewItemRowPosition != NewItemRowPosition.None && !Grid.ReadOnly;
            if (!NewItemGrid.Visible) return;
            NewItemGrid.Columns.Clear();
            foreach (DataGridViewColumn c in Grid.Columns.Cast<DataGridViewColumn>().OrderBy(c => c.DisplayIndex))
                NewItemGrid.Columns.Add(new DataGridViewTextBoxColumn { Name = c.DataPropertyName, Width = c.Width, Visible = c.Visible, ReadOnly = c.ReadOnly });
            NewItemGrid.Rows.Add();
            NewItemGrid.Height = NewItemGrid.Rows[0].Height + 4;
        }

        /// <summary>Adds the record typed in the new item row to the data source, then clears it.</summary>
        public void AddNewItemRow()
        {
            if (!NewItemGrid.Visible || NewItemGrid.Rows.Count == 0) return;
            if (NewItemGrid.IsCurrentCellInEditMode) NewItemGrid.EndEdit();
            DataGridViewCell[] typed = NewItemGrid.Rows[0].Cells.Cast<DataGridViewCell>().Where(c => c.Value != null && c.Value.ToString() != "").ToArray();
            if (typed.Length == 0 || !(ListBindingHelper.GetList(m_dataSource, DataMember) is DataView list)) return;
            DataRowView row = list.AddNew();
            foreach (DataGridViewCell c in typed) row[NewItemGrid.Columns[c.ColumnIndex].Name] = c.Value;
            row.EndEdit();
            foreach (DataGridViewCell c in typed) c.Value = null;
        }

        /// <summary>The DataGridView that shows the main view.</summary>
        public DataGridView Grid { get; }
        public List<BaseView> ViewCollection { get; } = new List<BaseView>();
        public object MenuManager { get; set; }
        public bool UseEmbeddedNavigator { get; set; }
        public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();
        public string DataMember { get; set; }

        public BaseView MainView
        {
            get { return m_mainView; }
            set { m_mainView = value; if (value != null) value.GridControl = this; }
        }

        public object DataSource
        {
            get { return m_dataSource; }
            set
            {
                m_dataSource = value;
                (m_mainView as GridView)?.PrepareGrid();
                // Mono's DataGridView keeps the index of its first scrolled column when its columns
                // go, and its next paint reads past them: the rebinding starts unscrolled.
                typeof(DataGridView).GetField("first_col_index", BindingFlags.NonPublic | BindingFlags.Instance)?.SetValue(Grid, 0);
                Grid.DataSource = value;
                (m_mainView as GridView)?.ApplyColumns();
                ShowNewItemRow();
            }
        }

        public void RefreshDataSource()
        {
            if (Grid.DataSource != null) (BindingContext?[Grid.DataSource] as CurrencyManager)?.Refresh();
            Grid.Refresh();
        }

        /// <summary>Ends the cell and row being edited, so their values reach the data source.</summary>
        public void PostEditor()
        {
            AddNewItemRow();
            if (Grid.IsCurrentCellInEditMode) Grid.EndEdit();
            if (Grid.DataSource != null && BindingContext != null) BindingContext[Grid.DataSource].EndCurrentEdit();
        }

        protected override void OnLeave(EventArgs e)
        {
            PostEditor();
            base.OnLeave(e);
        }

        public void BeginInit() { }
        public void EndInit() { }

        GridLevelNode m_levelTree;
        bool m_hooked;
        readonly List<KeyValuePair<GridLevelNode, GridControl>> m_details = new List<KeyValuePair<GridLevelNode, GridControl>>();
        DataRow m_detailParent;

        public GridLevelNode LevelTree
        {
            get { return m_levelTree ?? (m_levelTree = new GridLevelNode { Owner = this }); }
        }

        public static explicit operator EditorContainer(GridControl grid)
        {
            return new EditorContainer(grid.RepositoryItems);
        }

        /// <summary>Writes the view's rows to an .xlsx file.</summary>
        public void ExportToXlsx(string filePath, XlsxExportOptions options)
        {
            (MainView as GridView).ExportToXlsx(filePath);
        }

        /// <summary>Writes the view to an .xls file. Declared for the screen's export.</summary>
        public void ExportToXls(string filePath, XlsExportOptionsEx options)
        {
            throw new NotImplementedException();
        }

        /// <summary>Puts the node's view in a grid under the main one, which shows the rows of the
        /// relation RelationName of the main view's focused row.</summary>
        internal void AddDetail(GridLevelNode node)
        {
            GridControl detail = new GridControl { Dock = DockStyle.Bottom, Height = 150, Name = node.RelationName };
            detail.MainView = node.LevelTemplate;
            if (node.LevelTemplate is GridView view) view.IsDetailView = true;
            Controls.Add(detail);
            m_details.Add(new KeyValuePair<GridLevelNode, GridControl>(node, detail));
            Hook();
        }

        /// <summary>Follows the focus and the clicks of the main grid once.</summary>
        internal void Hook()
        {
            if (m_hooked) return;
            m_hooked = true;
            Grid.CurrentCellChanged += delegate { SetCheckColumns(); OnFocusedRow(); };
            Grid.DataBindingComplete += delegate { SetCheckColumns(); OnFocusedRow(); };
            Grid.CellMouseDown += delegate { SetCheckColumns(); };
            Grid.CellClick += Grid_CellClick;
            SetCheckColumns();
        }

        void OnFocusedRow()
        {
            (MainView as GridView)?.CheckFocusedRow();
            DataRow parent = (MainView as GridView)?.GetFocusedDataRow();
            if (parent == m_detailParent && parent != null) return;
            m_detailParent = parent;
            foreach (KeyValuePair<GridLevelNode, GridControl> d in m_details)
            {
                bool related = parent != null && parent.Table.ChildRelations.Contains(d.Key.RelationName);
                d.Value.DataSource = related ? parent.Table.DefaultView.Cast<DataRowView>().First(v => v.Row == parent).CreateChildView(d.Key.RelationName) : null;
            }
        }

        RepositoryItemCheckEdit CheckEditor(int columnIndex)
        {
            if (columnIndex < 0) return null;
            return (MainView as GridView)?.Columns[Grid.Columns[columnIndex].DataPropertyName]?.ColumnEdit as RepositoryItemCheckEdit;
        }

        /// <summary>The grid leaves the cells of handled check editors to the handlers.</summary>
        void SetCheckColumns()
        {
            foreach (DataGridViewColumn c in Grid.Columns)
            {
                RepositoryItemCheckEdit edit = CheckEditor(c.Index);
                if (edit != null && edit.HasCheckedChanged) c.ReadOnly = true;
            }
        }

        void Grid_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            RepositoryItemCheckEdit edit = CheckEditor(e.ColumnIndex);
            if (e.RowIndex < 0 || edit == null || !edit.HasCheckedChanged) return;
            edit.RaiseCheckedChanged();
            Grid.InvalidateRow(e.RowIndex);
        }
    }

    public partial class GridSummaryItem
    {
        public SummaryItemType SummaryType { get; set; }
        public string FieldName { get; set; }
        public string DisplayFormat { get; set; }
    }

    public partial class GridColumnSummaryItem : GridSummaryItem
    {
        public GridColumnSummaryItem(SummaryItemType summaryType, string fieldName, string displayFormat)
        {
            SummaryType = summaryType;
            FieldName = fieldName;
            DisplayFormat = displayFormat;
        }
    }

    public partial class GridGroupSummaryItem : GridSummaryItem
    {
        public GridGroupSummaryItem(SummaryItemType summaryType, string fieldName, GridColumn showInGroupColumnFooter, string displayFormat)
        {
            SummaryType = summaryType;
            FieldName = fieldName;
            DisplayFormat = displayFormat;
        }
    }

    /// <summary>A level of the grid: the view that shows the rows of a relation of the level above.</summary>
    public partial class GridLevelNode
    {
        internal GridControl Owner;

        public GridLevelNode() { Nodes = new GridLevelNodeCollection(this); }
        public string RelationName { get; set; }
        public BaseView LevelTemplate { get; set; }
        public GridLevelNodeCollection Nodes { get; }
    }

    public partial class GridLevelNodeCollection : List<GridLevelNode>
    {
        readonly GridLevelNode m_parent;
        public GridLevelNodeCollection(GridLevelNode parent) { m_parent = parent; }

        /// <summary>Adds the levels; under the grid's top level each gets its detail grid.</summary>
        public new void AddRange(IEnumerable<GridLevelNode> nodes)
        {
            foreach (GridLevelNode node in nodes)
            {
                Add(node);
                m_parent.Owner?.AddDetail(node);
            }
        }
    }
}

namespace DevExpress.XtraGrid.Columns
{
    public enum FixedStyle { None, Left, Right }

    public partial class OptionsColumn
    {
        public bool AllowEdit { get; set; } = true;
        public bool ReadOnly { get; set; }
        public bool AllowFocus { get; set; } = true;
        public bool AllowSize { get; set; } = true;
        public bool AllowMove { get; set; } = true;
        public bool AllowGroup { get; set; } = true;
        public bool FixedWidth { get; set; }
        public bool ShowCaption { get; set; } = true;
    }

    public partial class GridColumn
    {
        public string Caption { get; set; }
        public string FieldName { get; set; }
        public string Name { get; set; }
        bool m_visible;
        /// <summary>Shown in the view; a change shows or hides the column of a bound grid at once.</summary>
        public bool Visible { get { return m_visible; } set { m_visible = value; View?.ApplyColumns(); } }
        public int VisibleIndex { get; set; } = -1;
        public int Width { get; set; } = 75;
        public int MinWidth { get; set; }
        public OptionsColumn OptionsColumn { get; } = new OptionsColumn();
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public AppearanceObject AppearanceCell { get; } = new AppearanceObject();
        public AppearanceObject AppearanceHeader { get; } = new AppearanceObject();
        public RepositoryItem ColumnEdit { get; set; }
        public object Tag { get; set; }
        public GridView View { get; internal set; }
        public string GetCaption() { return string.IsNullOrEmpty(Caption) ? FieldName : Caption; }

        public List<GridSummaryItem> Summary { get; } = new List<GridSummaryItem>();
        public UnboundColumnType UnboundType { get; set; }
    }

    public partial class GridColumnCollection : List<GridColumn>
    {
        readonly GridView m_view;
        public GridColumnCollection(GridView view) { m_view = view; }

        public GridColumn this[string fieldName]
        {
            get { return Find(c => c.FieldName == fieldName); }
        }

        public new void Add(GridColumn column)
        {
            column.View = m_view;
            base.Add(column);
        }

        public new void AddRange(IEnumerable<GridColumn> columns)
        {
            foreach (GridColumn c in columns) Add(c);
        }

        public GridColumn AddField(string fieldName)
        {
            GridColumn c = new GridColumn { FieldName = fieldName, Name = "col" + fieldName };
            Add(c);
            return c;
        }

        public GridColumn ColumnByFieldName(string fieldName) { return this[fieldName]; }
    }

    public partial class GridColumnSortInfo
    {
        public GridColumnSortInfo(GridColumn column, ColumnSortOrder sortOrder)
        {
            Column = column;
            SortOrder = sortOrder;
        }

        public GridColumn Column { get; }
        public ColumnSortOrder SortOrder { get; }
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    public partial class BaseView : Component, ISupportInitialize
    {
        public string Name { get; set; }
        public GridControl GridControl { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public partial class ColumnView : BaseView
    {
    }

    public partial class FocusedRowChangedEventArgs : EventArgs
    {
        public FocusedRowChangedEventArgs(int prevFocusedRowHandle, int focusedRowHandle)
        {
            PrevFocusedRowHandle = prevFocusedRowHandle;
            FocusedRowHandle = focusedRowHandle;
        }

        public int PrevFocusedRowHandle { get; }
        public int FocusedRowHandle { get; }
    }

    public delegate void FocusedRowChangedEventHandler(object sender, FocusedRowChangedEventArgs e);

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
    public enum NewItemRowPosition { None, Top, Bottom }

    public partial class GridOptionsView
    {
        public bool ShowGroupPanel { get; set; } = true;
        public bool ShowFooter { get; set; }
        public bool ShowIndicator { get; set; } = true;
        public bool ShowAutoFilterRow { get; set; }
        public bool ColumnAutoWidth { get; set; } = true;
        public bool ShowGroupedColumns { get; set; }
        public bool EnableAppearanceEvenRow { get; set; }
        public bool EnableAppearanceOddRow { get; set; }
        public NewItemRowPosition NewItemRowPosition { get; set; }
        public bool ShowPreview { get; set; }
        public bool AutoCalcPreviewLineCount { get; set; }
    }

    public partial class GridOptionsBehavior
    {
        public bool Editable { get; set; } = true;
        public bool ReadOnly { get; set; }
        public bool AllowAddRows { get; set; } = true;
        public bool AllowDeleteRows { get; set; } = true;
        public bool AutoPopulateColumns { get; set; } = true;
    }

    public partial class GridView : ColumnView
    {
        public const int InvalidRowHandle = int.MinValue;

        public GridView()
        {
            Columns = new GridColumnCollection(this);
        }

        public GridColumnCollection Columns { get; }
        public GridOptionsView OptionsView { get; } = new GridOptionsView();
        public GridOptionsBehavior OptionsBehavior { get; } = new GridOptionsBehavior();

        DataGridView Grid { get { return GridControl?.Grid; } }

        internal void PrepareGrid()
        {
            DataGridView g = Grid;
            g.ReadOnly = !OptionsBehavior.Editable || OptionsBehavior.ReadOnly;
            g.AllowUserToDeleteRows = false;
        }

        /// <summary>Shows the designer's visible columns in their order with their captions; a
        /// view without columns gets one visible column for each field of the source.</summary>
        internal void ApplyColumns()
        {
            DataGridView g = Grid;
            if (g == null || g.Columns.Count == 0) return;
            if (Columns.Count == 0)
            {
                foreach (DataGridViewColumn dc in g.Columns)
                {
                    GridColumn c = Columns.AddField(dc.DataPropertyName);
                    c.Visible = true;
                    c.VisibleIndex = dc.Index;
                }
            }
            foreach (DataGridViewColumn dc in g.Columns)
            {
                GridColumn c = Columns[dc.DataPropertyName];
                dc.Visible = c != null && c.Visible;
                if (c == null) continue;
                dc.HeaderText = c.GetCaption();
                dc.ReadOnly = !c.OptionsColumn.AllowEdit || c.OptionsColumn.ReadOnly;
                if (c.Width > 0) dc.Width = c.Width;
                if (!string.IsNullOrEmpty(c.DisplayFormat.FormatString)) dc.DefaultCellStyle.Format = c.DisplayFormat.FormatString;
            }
            foreach (GridColumn c in Columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex))
            {
                DataGridViewColumn dc = g.Columns.Cast<DataGridViewColumn>().FirstOrDefault(x => x.DataPropertyName == c.FieldName);
                if (dc != null) dc.DisplayIndex = g.Columns.Count - 1;
            }
        }

        public int RowCount
        {
            get { DataGridView g = Grid; return g == null ? 0 : g.Rows.Count + GroupRowCount; }
        }

        public int FocusedRowHandle
        {
            get { DataGridView g = Grid; return g?.CurrentRow == null ? InvalidRowHandle : g.CurrentRow.Index; }
            set
            {
                DataGridView g = Grid;
                if (g == null || value < 0 || value >= g.Rows.Count) return;
                DataGridViewColumn first = g.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).OrderBy(c => c.DisplayIndex).FirstOrDefault();
                if (first != null) g.CurrentCell = g.Rows[value].Cells[first.Index];
            }
        }

        public DataRow GetDataRow(int rowHandle)
        {
            DataGridView g = Grid;
            if (g == null || rowHandle < 0 || rowHandle >= g.Rows.Count || g.Rows[rowHandle].IsNewRow) return null;
            return (g.Rows[rowHandle].DataBoundItem as DataRowView)?.Row;
        }

        public DataRow GetFocusedDataRow()
        {
            return GetDataRow(FocusedRowHandle);
        }

        public void DeleteRow(int rowHandle)
        {
            DataGridView g = Grid;
            if (g == null || rowHandle < 0 || rowHandle >= g.Rows.Count || g.Rows[rowHandle].IsNewRow) return;
            if (g.Rows[rowHandle].DataBoundItem is DataRowView drv) drv.Delete();
            else g.Rows.RemoveAt(rowHandle);
        }

        public void BestFitColumns()
        {
            Grid?.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.DisplayedCells);
        }

        RowStyleEventHandler m_rowStyle;
        string m_previewFieldName;

        public int GroupCount { get; set; }
        public List<GridSummaryItem> GroupSummary { get; } = new List<GridSummaryItem>();
        public List<GridColumnSortInfo> SortInfo { get; } = new List<GridColumnSortInfo>();

        /// <summary>Field shown under each row while OptionsView.ShowPreview is on; here its
        /// column is shown last, from the first time the grid gets a data source.</summary>
        public string PreviewFieldName
        {
            get { return m_previewFieldName; }
            set
            {
                if (m_previewFieldName == null && Grid != null) Grid.DataSourceChanged += delegate { ShowPreviewColumn(); };
                m_previewFieldName = value;
            }
        }

        void ShowPreviewColumn()
        {
            GridColumn c = Columns[m_previewFieldName];
            if (OptionsView.ShowPreview && c != null && !c.Visible)
            {
                c.Visible = true;
                c.VisibleIndex = Columns.Count;
            }
        }

        /// <summary>Raised before each row is painted. Subscribe after the view is the grid
        /// control's MainView, as the designers do.</summary>
        public event RowStyleEventHandler RowStyle
        {
            add
            {
                if (m_rowStyle == null && Grid != null) Grid.RowPrePaint += Grid_RowPrePaint;
                m_rowStyle += value;
            }
            remove { m_rowStyle -= value; }
        }

        void Grid_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {
            RowStyleEventArgs args = new RowStyleEventArgs(e.RowIndex);
            m_rowStyle?.Invoke(this, args);
            DataGridViewCellStyle style = Grid.Rows[e.RowIndex].DefaultCellStyle;
            if (style.BackColor != args.Appearance.BackColor) style.BackColor = args.Appearance.BackColor;
        }

        /// <summary>Value of the row's field; null when there is no such row.</summary>
        public object GetRowCellValue(int rowHandle, string fieldName)
        {
            return GetDataRow(rowHandle)?[fieldName];
        }

        FocusedRowChangedEventHandler m_focusedRowChanged;
        DataRow m_focusedRow;
        int m_focusedHandle = InvalidRowHandle;

        /// <summary>True for the view of a detail level (the rows of a relation).</summary>
        public bool IsDetailView { get; internal set; }

        /// <summary>Raised when another row takes the focus, also when the grid is bound. Subscribe
        /// after the view is the grid control's MainView or a level's template.</summary>
        public event FocusedRowChangedEventHandler FocusedRowChanged
        {
            add
            {
                GridControl?.Hook();
                m_focusedRowChanged += value;
            }
            remove { m_focusedRowChanged -= value; }
        }

        internal void CheckFocusedRow()
        {
            DataRow row = GetFocusedDataRow();
            if (row == m_focusedRow) return;
            int previous = m_focusedHandle;
            m_focusedRow = row;
            m_focusedHandle = FocusedRowHandle;
            m_focusedRowChanged?.Invoke(this, new FocusedRowChangedEventArgs(previous, m_focusedHandle));
        }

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
            // Mono raises no CurrentCellDirtyStateChanged for a mouse click on a check box.
            g.CellContentClick += (s, e) => { if (UnboundColumn(e.ColumnIndex) != null) g.CommitEdit(DataGridViewDataErrorContexts.Commit); };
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

    public partial class RowStyleEventArgs : EventArgs
    {
        public RowStyleEventArgs(int rowHandle) { RowHandle = rowHandle; }
        public int RowHandle { get; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public bool HighPriority { get; set; }
    }

    public delegate void RowStyleEventHandler(object sender, RowStyleEventArgs e);

    public partial class GridOptionsPrint
    {
        public bool PrintFooter { get; set; } = true;
        public bool UsePrintStyles { get; set; } = true;
        public bool AutoWidth { get; set; } = true;
        public bool ExpandAllDetails { get; set; }
        public bool ExpandAllGroups { get; set; } = true;
    }
}
