// Stand-in for DevExpress (commercial WinForms suite): only the members this project calls, built on WinForms.
using System;

namespace DevExpress.Data
{
    /// <summary>How a footer summary folds a column's values. The names are read back from saved config.</summary>
    public enum SummaryItemType { Sum, Min, Max, Count, Average, Custom, None }

    /// <summary>Value type of a column that has no field in the data source (values kept per row by the view).</summary>
    public enum UnboundColumnType { Bound, Integer, Decimal, DateTime, String, Boolean, Object }

    /// <summary>Asks whether a summary should be shown; Exists = false hides it.</summary>
    public class CustomSummaryExistEventArgs : EventArgs
    {
        public CustomSummaryExistEventArgs(object item)
        {
            Item = item;
            Exists = true;
        }

        public object Item { get; private set; }

        public bool Exists { get; set; }
    }

    public delegate void CustomSummaryExistEventHandler(object sender, CustomSummaryExistEventArgs e);
}
