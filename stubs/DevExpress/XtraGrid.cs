// Stand-in for the DevExpress WinForms suite (not served by any registry): DevExpress.XtraGrid.
// GridControl shows and edits its DataSource through a DataGridView; GridView answers the calls
// the forms make on it (row handles are the DataGridView's row indexes).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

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
    }

    public partial class GridOptionsBehavior
    {
        public bool Editable { get; set; } = true;
        public bool ReadOnly { get; set; }
        public bool AllowAddRows { get; set; } = true;
        public bool AllowDeleteRows { get; set; } = true;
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
    }
}



