// Stand-in for the DevExpress WinForms suite (not served by any registry): DevExpress.Data.
// The enums of the grid's summaries, sort orders and unbound columns.

namespace DevExpress.Data
{
    public enum SummaryItemType { Sum, Min, Max, Count, Average, Custom, None }
    public enum ColumnSortOrder { None, Ascending, Descending }
    public enum UnboundColumnType { Bound, Integer, Decimal, DateTime, String, Boolean, Object }
}
