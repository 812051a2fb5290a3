// Stand-in for DevExpress (commercial WinForms suite): only the members this project calls, built on WinForms.
using System.Collections.Generic;
using System.Drawing;
using DevExpress.Utils.Drawing;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
    /// <summary>The part of a grid view under a point.</summary>
    public enum GridHitTest { None, Column, ColumnEdge, ColumnButton, RowIndicator, RowCell, Row, RowGroupButton, EmptyRow, Footer, VScrollBar, HScrollBar }

    /// <summary>What is under a point of the grid: a column header, a row cell, a row header or nothing.</summary>
    public class GridHitInfo
    {
        internal GridHitInfo(GridHitTest hitTest, int rowHandle, GridColumn column, Point hitPoint)
        {
            HitTest = hitTest;
            RowHandle = rowHandle;
            Column = column;
            HitPoint = hitPoint;
        }

        public GridHitTest HitTest { get; private set; }

        /// <summary>The row under the point; GridControl.InvalidRowHandle over headers and empty space.</summary>
        public int RowHandle { get; private set; }

        public GridColumn Column { get; private set; }

        public Point HitPoint { get; private set; }

        /// <summary>Over a column header.</summary>
        public bool InColumn
        {
            get { return HitTest == GridHitTest.Column || HitTest == GridHitTest.ColumnEdge || HitTest == GridHitTest.ColumnButton; }
        }

        /// <summary>Over a row (its cells or its header).</summary>
        public bool InRow
        {
            get { return HitTest == GridHitTest.RowCell || HitTest == GridHitTest.RowIndicator || HitTest == GridHitTest.Row || HitTest == GridHitTest.RowGroupButton; }
        }

        public bool InRowCell
        {
            get { return HitTest == GridHitTest.RowCell; }
        }
    }

    /// <summary>Draw info of a group row (this stand-in never groups).</summary>
    public class GridGroupRowInfo : ObjectInfoArgs
    {
        public string GroupText { get; set; } = "";

        public Rectangle ButtonBounds { get; set; }
    }

    /// <summary>Bounds of a shown row.</summary>
    public class GridRowInfo
    {
        public GridRowInfo(int rowHandle, Rectangle bounds)
        {
            RowHandle = rowHandle;
            Bounds = bounds;
        }

        public int RowHandle { get; private set; }

        public Rectangle Bounds { get; set; }

        public void CalcRectangle(Rectangle bounds)
        {
            Bounds = bounds;
        }
    }

    public class GridRowInfoCollection : List<GridRowInfo>
    {
        public GridRowInfo FindRow(int rowHandle)
        {
            return Find(r => r.RowHandle == rowHandle);
        }
    }

    /// <summary>The shown rows of a grid view and their bounds.</summary>
    public class GridViewInfo : BaseViewInfo
    {
        public GridViewInfo()
        {
            RowsInfo = new GridRowInfoCollection();
        }

        public GridRowInfoCollection RowsInfo { get; private set; }
    }
}
