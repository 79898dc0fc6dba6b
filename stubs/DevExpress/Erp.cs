// Stand-in for the DevExpress WinForms suite (not served by any registry): the members of the
// editors, layout and grid that the ERP screens call besides those of the shared files, and
// DevExpress.Data's enums. GridView raises RowStyle before a row is painted and colours the row
// with the BackColor the handler sets; its preview field shows as the last column.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;

namespace DevExpress.Data
{
    public enum SummaryItemType { Sum, Min, Max, Count, Average, Custom, None }
    public enum ColumnSortOrder { None, Ascending, Descending }
}

namespace DevExpress.Utils
{
    public partial class ToolTipTitleItem
    {
        public int LeftIndent { get; set; }
    }
}

namespace DevExpress.XtraEditors
{
    public partial class TextEdit
    {
        public object MenuManager { get; set; }
    }

    public partial class ButtonEdit
    {
        /// <summary>With TextEditStyle HideTextEditor the value is only shown; the buttons set it.</summary>
        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            if (Properties.TextEditStyle == TextEditStyles.HideTextEditor) ReadOnly = true;
        }
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public enum TextEditStyles { Standard, DisableTextEditor, HideTextEditor }
}

namespace DevExpress.XtraEditors.Repository
{
    public partial class RepositoryItemButtonEdit
    {
        public TextEditStyles TextEditStyle { get; set; }
    }
}

namespace DevExpress.XtraLayout
{
    public partial class OptionsCustomizationForm
    {
        public Rectangle DesignTimeCustomizationFormPositionAndSize { get; set; }
    }

    public partial class OptionsView
    {
        public bool UseDefaultDragAndDropRendering { get; set; }
    }

    public partial class LayoutControl
    {
        public OptionsCustomizationForm OptionsCustomizationForm { get; } = new OptionsCustomizationForm();
        public OptionsView OptionsView { get; } = new OptionsView();
    }
}

namespace DevExpress.XtraGrid
{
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
}

namespace DevExpress.XtraGrid.Columns
{
    public partial class GridColumn
    {
        public List<GridSummaryItem> Summary { get; } = new List<GridSummaryItem>();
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

namespace DevExpress.XtraGrid.Views.Grid
{
    public partial class RowStyleEventArgs : EventArgs
    {
        public RowStyleEventArgs(int rowHandle) { RowHandle = rowHandle; }
        public int RowHandle { get; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public bool HighPriority { get; set; }
    }

    public delegate void RowStyleEventHandler(object sender, RowStyleEventArgs e);

    public partial class GridOptionsView
    {
        public bool ShowPreview { get; set; }
        public bool AutoCalcPreviewLineCount { get; set; }
    }

    public partial class GridView
    {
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
    }
}
