// Stand-in for the DevExpress WinForms suite (not served by any registry): the members the
// Artículo 69 / 69-B screen (xANP200111) calls besides those of the shared files. Tab pages are
// TabPages; ComboBoxEdit and DateEdit are a ComboBox and a DateTimePicker with EditValue. A grid's
// detail view (LevelTree node of a DataRelation) is a second grid under the main one showing the
// child rows of the focused row; views raise FocusedRowChanged when another row takes the focus,
// and a click on a column whose check editor has CheckedChanged handlers raises it (the handler
// sets the value).
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors.Container;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraPrinting;

namespace DevExpress.XtraTab
{
    public partial class XtraTabPage : TabPage
    {
    }

    public partial class XtraTabControl : TabControl
    {
        public XtraTabPage SelectedTabPage
        {
            get { return SelectedTab as XtraTabPage; }
            set { SelectedTab = value; }
        }
    }
}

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

namespace DevExpress.XtraEditors.Controls
{
    public enum CheckStyles { Standard, Radio, UserDefined }

    /// <summary>Items of a ComboBoxEdit: the items of its list.</summary>
    public partial class ComboBoxItemCollection
    {
        readonly ComboBox.ObjectCollection m_items;
        public ComboBoxItemCollection(ComboBox.ObjectCollection items) { m_items = items; }
        public int Count { get { return m_items.Count; } }
        public object this[int index] { get { return m_items[index]; } }
        public void Add(object item) { m_items.Add(item); }
        public void AddRange(object[] items) { m_items.AddRange(items); }
        public int IndexOf(object item) { return m_items.IndexOf(item); }
    }

    public partial class BaseContainerValidateEditorEventArgs : EventArgs
    {
    }
}

namespace DevExpress.XtraEditors.Repository
{
    public partial class RepositoryItemComboBox : RepositoryItemButtonEdit
    {
        public RepositoryItemComboBox(ComboBox owner) { Items = new ComboBoxItemCollection(owner.Items); }
        public ComboBoxItemCollection Items { get; }
    }

    /// <summary>Check editor of a grid column: a click on the column's cell raises CheckedChanged.</summary>
    public partial class RepositoryItemCheckEdit : RepositoryItem
    {
        public event EventHandler CheckedChanged;
        public string Caption { get; set; }
        public CheckStyles CheckStyle { get; set; }
        public Image PictureChecked { get; set; }
        internal bool HasCheckedChanged { get { return CheckedChanged != null; } }
        internal void RaiseCheckedChanged() { CheckedChanged?.Invoke(this, EventArgs.Empty); }
    }

    public partial class RepositoryItemCollection
    {
        /// <summary>Adds a new repository item of the named editor ("CheckEdit").</summary>
        public RepositoryItem Add(string editorName)
        {
            RepositoryItem item = editorName == "CheckEdit" ? new RepositoryItemCheckEdit() : new RepositoryItem();
            Add(item);
            return item;
        }
    }
}

namespace DevExpress.XtraEditors.Container
{
    /// <summary>Base of the controls that hold repository items (the grid).</summary>
    public partial class EditorContainer
    {
        public EditorContainer(RepositoryItemCollection repositoryItems) { RepositoryItems = repositoryItems; }
        public RepositoryItemCollection RepositoryItems { get; }
    }
}

namespace DevExpress.XtraEditors
{
    /// <summary>Combo editor: EditValue is the chosen item or the typed text.</summary>
    public partial class ComboBoxEdit : ComboBox
    {
        object m_value;
        bool m_setting;
        public event EventHandler EditValueChanged;
        public new event EventHandler SelectedValueChanged;

        public ComboBoxEdit()
        {
            Properties = new RepositoryItemComboBox(this);
        }

        public RepositoryItemComboBox Properties { get; }
        public object StyleController { get; set; }

        public object EditValue
        {
            get { return m_value; }
            set
            {
                m_setting = true;
                try
                {
                    Text = value == null ? "" : value.ToString();
                }
                finally
                {
                    m_setting = false;
                }
                Changed(value);
            }
        }

        /// <summary>Index of EditValue among the items; -1 when it is not one of them.</summary>
        public new int SelectedIndex
        {
            get { return m_value == null ? -1 : Items.IndexOf(m_value); }
            set { EditValue = value < 0 ? null : Items[value]; }
        }

        void Changed(object value)
        {
            if (Equals(value, m_value)) return;
            m_value = value;
            EditValueChanged?.Invoke(this, EventArgs.Empty);
            SelectedValueChanged?.Invoke(this, EventArgs.Empty);
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            if (!m_setting && base.SelectedIndex >= 0) Changed(SelectedItem);
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            if (!m_setting) Changed(Text);
        }
    }

    /// <summary>Date editor: EditValue is the DateTime shown.</summary>
    public partial class DateEdit : DateTimePicker
    {
        public event EventHandler EditValueChanged;

        public DateEdit()
        {
            Format = DateTimePickerFormat.Short;
        }

        public object StyleController { get; set; }

        public object EditValue
        {
            get { return Value; }
            set { Value = value is DateTime d ? d : DateTime.Today; }
        }

        protected override void OnValueChanged(EventArgs eventargs)
        {
            base.OnValueChanged(eventargs);
            EditValueChanged?.Invoke(this, EventArgs.Empty);
        }
    }
}

namespace DevExpress.XtraGrid
{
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

    public partial class GridControl
    {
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
}

namespace DevExpress.XtraGrid.Views.Base
{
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
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public partial class GridView
    {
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
    }
}
