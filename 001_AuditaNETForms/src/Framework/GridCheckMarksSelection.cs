/*
 * Keeps a check-box selection for a grid view apart from its data: the constructor adds an unbound
 * Boolean column and hooks the view's unbound-data event. That handler reads each row's check
 * state from the Seleccion list and adds or removes rows as the user toggles them. Callers read
 * the result through SelectedCount and GetSelectedRow, and ClearSelection empties the list and
 * repaints.
 */
using System.Collections;
using System.Data;
using DevExpress.Data;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace LORVAVEX.MINETRA.WinForms.Common
{
    /// <summary>
    /// Adds a check-box column in front of a grid view's columns; the rows checked in it are the
    /// selection, kept as their DataRowViews in the order they were checked.
    /// </summary>
    public class GridCheckMarksSelection
    {
        readonly GridView View;
        /// <summary>
        /// Holds DataRowView objects, each row at most once, because the handler adds a row only
        /// when IndexOf does not find it.
        /// </summary>
        readonly ArrayList Seleccion = new ArrayList();

        public GridCheckMarksSelection(GridView View)
        {
            this.View = View;
            GridColumn Columna = new GridColumn
            {
                Caption = "Marcar",
                FieldName = "CheckMarkSelection",
                Name = "CheckMarkSelection",
                UnboundType = UnboundColumnType.Boolean,
                Visible = true,
                VisibleIndex = 0
            };
            View.Columns.Add(Columna);
            View.CustomUnboundColumnData += View_CustomUnboundColumnData;
        }

        /// <summary>Number of checked rows.</summary>
        public int SelectedCount
        {
            get { return Seleccion.Count; }
        }

        /// <summary>The index-th checked row (a DataRowView).</summary>
        public object GetSelectedRow(int index)
        {
            return Seleccion[index];
        }

        /// <summary>Unchecks every row.</summary>
        public void ClearSelection()
        {
            Seleccion.Clear();
            // Repaints so every check box rereads its value, which is now false.
            View.GridControl.Invalidate(true);
        }

        int IndexOf(object Row)
        {
            for (int i = 0; i < Seleccion.Count; i++)
            {
                // Compares the underlying DataRow rather than the DataRowView wrapper, so a
                // different view object for the same row still matches.
                if (((DataRowView)Seleccion[i]).Row == ((DataRowView)Row).Row)
                    return i;
            }
            return -1;
        }

        void View_CustomUnboundColumnData(object sender, CustomColumnDataEventArgs e)
        {
            if (e.Column.FieldName != "CheckMarkSelection" || e.Row == null)
                return;

            int Indice = IndexOf(e.Row);
            // The grid is asking for the cell value here; the other branches handle the grid
            // posting an edit of the check box.
            if (e.IsGetData)
            {
                e.Value = Indice >= 0;
            }
            else if ((bool)e.Value && Indice < 0)
            {
                Seleccion.Add(e.Row);
            }
            else if (!(bool)e.Value && Indice >= 0)
            {
                Seleccion.RemoveAt(Indice);
            }
        }
    }
}
