/*
 * Adds a checkbox selection column to a DevExpress GridView and keeps the selection as a list of
 * row data objects rather than row handles. Assigning View detaches from any previous view and
 * attaches to the new one. Attaching registers a check editor, adds an unbound boolean column and
 * hooks view events. The column's cell values are read from and written to the list through
 * CustomUnboundColumnData. Clicking the column header selects all or none, and clicking a group
 * row toggles all of its rows. Header and group rows get custom-drawn checkboxes that show
 * checked, unchecked or grayed for a partial selection.
 */
using System;
using System.Collections.Generic;
using DevExpress.Data;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.Repository;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.Utils.Drawing.Helpers;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace KN_Common
{
    public class Kn_GridCheckBox
    {
        /// <summary>
        /// Stays null until View is assigned. Most public members dereference View, so they need an
        /// attached view.
        /// </summary>
        protected GridView _GridView;
        /// <summary>
        /// Holds the objects returned by GetRow. Membership is tested with IndexOf, and SelectRow
        /// refuses to add a row that is already present. Code that edits this public list directly
        /// bypasses Invalidate.
        /// </summary>
        public ArrayList _Selection;
        private GridColumn _CheckColumn = null;
        private RepositoryItemCheckEdit _CheckEdit = null;            
        public Kn_GridCheckBox()
        {
            _Selection = new ArrayList();
        }

        public Kn_GridCheckBox(GridView view)
            : this()
        {
            View = view;
        }
        /// <summary>
        /// Clears the previous selection first. The check editor is added to the grid control's
        /// repository so it can serve as the column editor. The FieldName does not need to exist in
        /// the data source, because UnboundType makes the column unbound.
        /// </summary>
        protected virtual void Attach(GridView view)
        {
            if (view == null) return;

            _Selection.Clear();
            _GridView = view;
            _CheckEdit = view.GridControl.RepositoryItems.Add("CheckEdit") as RepositoryItemCheckEdit;
            _CheckEdit.EditValueChanged += new EventHandler(Edit_EditValueChanged);
            _CheckColumn = view.Columns.Add();
            _CheckColumn.OptionsColumn.AllowSort = DefaultBoolean.False;
            _CheckColumn.VisibleIndex = int.MaxValue;
            _CheckColumn.FieldName = "CheckMarkSelection";
            _CheckColumn.Caption = "选择";
            _CheckColumn.OptionsColumn.ShowCaption = false;
            _CheckColumn.UnboundType = DevExpress.Data.UnboundColumnType.Boolean;
            _CheckColumn.ColumnEdit = _CheckEdit;
            _CheckColumn.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;
            _CheckColumn.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            _CheckColumn.Width = 30;

            view.Click += new EventHandler(View_Click);
            view.CustomDrawColumnHeader += new DevExpress.XtraGrid.Views.Grid.ColumnHeaderCustomDrawEventHandler(View_CustomDrawColumnHeader);
            view.CustomDrawGroupRow += new RowObjectCustomDrawEventHandler(View_CustomDrawGroupRow);
            view.CustomUnboundColumnData += new CustomColumnDataEventHandler(view_CustomUnboundColumnData);
            view.RowStyle += new RowStyleEventHandler(view_RowStyle);
        }
        /// <summary>
        /// Disposes the column and editor and unhooks every handler. The -= lines work with new
        /// delegate instances because delegates compare equal by target and method. The selection
        /// list is left alone here; Attach clears it.
        /// </summary>
        protected virtual void Detach()
        {
            if (View == null) return;
            if (_CheckColumn != null)
            {
                _CheckColumn.Dispose();
            }
            if (_CheckEdit != null)
            {
                View.GridControl.RepositoryItems.Remove(_CheckEdit);
                _CheckEdit.Dispose();
            }
            _GridView.Click -= new EventHandler(View_Click);
            _GridView.CustomDrawColumnHeader -= new DevExpress.XtraGrid.Views.Grid.ColumnHeaderCustomDrawEventHandler(View_CustomDrawColumnHeader);
            _GridView.CustomDrawGroupRow -= new RowObjectCustomDrawEventHandler(View_CustomDrawGroupRow);
            _GridView.CustomUnboundColumnData -= new CustomColumnDataEventHandler(view_CustomUnboundColumnData);
            _GridView.RowStyle -= new RowStyleEventHandler(view_RowStyle);
            _GridView = null;
        }
        /// <summary>
        /// Builds a fresh view info and painter from the check editor on each call. Grayed wins
        /// over Checked and shows the editor's ValueGrayed state. The temporary GraphicsCache is
        /// disposed after painting.
        /// </summary>
        protected void DrawCheckBox(Graphics g, Rectangle r, bool Checked, bool Grayed)
        {
            CheckEditViewInfo info = null;
            CheckEditPainter painter = null;
            ControlGraphicsInfoArgs args = null;
            info = (CheckEditViewInfo)_CheckEdit.CreateViewInfo();
            painter = (CheckEditPainter)_CheckEdit.CreatePainter();
            if (Grayed)
            {
                info.EditValue = _CheckEdit.ValueGrayed;
            }
            else
            {
                info.EditValue = Checked;
            }
            info.Bounds = r;
            info.CalcViewInfo(g);
            args = new ControlGraphicsInfoArgs(info, new GraphicsCache(g), r);
            painter.Draw(args);
            args.Cache.Dispose();
        }

        private void View_Click(object sender, EventArgs e)
        {
            GridHitInfo hitInfo = null;
            // Click carries no coordinates, so the current mouse position is converted to grid
            // client coordinates for hit testing.
            Point p = View.GridControl.PointToClient(Control.MousePosition);
            hitInfo = View.CalcHitInfo(p);
            
            // Header click toggles select-all. With 5 data rows, 3 selected becomes 5, and 5
            // selected becomes 0.
            if (hitInfo.InColumn && hitInfo.Column == _CheckColumn)
            {
                if (SelectedCount == View.DataRowCount)
                {
                    ClearSelection();
                }
                else
                {
                    SelectAll();
                }
            }

            // A click on a group row, but not on its expand button, deselects a fully selected
            // group. A partly selected or unselected group becomes fully selected.
            if (hitInfo.InRow && View.IsGroupRow(hitInfo.RowHandle) && hitInfo.HitTest != GridHitTest.RowGroupButton)
            {
                bool groupSelect = IsGroupRowSelected(hitInfo.RowHandle);
                SelectGroup(hitInfo.RowHandle, !groupSelect);
            }
        }
        private void View_CustomDrawColumnHeader(object sender, ColumnHeaderCustomDrawEventArgs e)
        {
            if (e.Column == _CheckColumn)
            {                
                e.Info.InnerElements.Clear();
                e.Painter.DrawObject(e.Info);
                // Grayed means a partial selection: 2 of 5 rows gives grayed, while 0 or 5 does
                // not. The box shows checked only when every data row is selected.
                bool grayed = SelectedCount > 0 & SelectedCount < View.DataRowCount;
                if (SelectedCount == 0)
                {
                    DrawCheckBox(e.Graphics, e.Bounds, false, grayed);
                }
                else
                {
                    DrawCheckBox(e.Graphics, e.Bounds, SelectedCount == View.DataRowCount, grayed);                        
                }
                e.Handled = true;
            }

        }
        private void View_CustomDrawGroupRow(object sender, RowObjectCustomDrawEventArgs e)
        {
            GridGroupRowInfo info = null;

            info = (GridGroupRowInfo)e.Info;
            // The group text is trimmed and given one leading space. The checkbox is drawn two
            // button-widths to the right of the expand button.
            info.GroupText = " " + info.GroupText.TrimStart();
            e.Info.Paint.FillRectangle(e.Graphics, e.Appearance.GetBackBrush(e.Cache), e.Bounds);

            e.Painter.DrawObject(e.Info);


            Rectangle rect = info.ButtonBounds;
            rect.Offset(rect.Width * 2, 0);
            // A status of 1 draws checked, -1 draws grayed and 0 draws unchecked.
            int groupSelected = GroupRowSelectionStatus(e.RowHandle);
            DrawCheckBox(e.Graphics, rect, groupSelected > 0, groupSelected < 0);
            e.Handled = true;
        }
        private void view_RowStyle(object sender, RowStyleEventArgs e)
        {
            IsRowSelected(e.RowHandle);
        }
        public GridView View
        {
            get { return _GridView; }
            // Assigning the same view does nothing. Assigning null detaches the old view and
            // leaves the column off.
            set
            {
                if (object.ReferenceEquals(_GridView, value) == false)
                {
                    Detach();
                    Attach(value);
                }
            }
        }

        public GridColumn CheckMarkColumn
        {

            get { return _CheckColumn; }
        }
        public int SelectedCount
        {
            get { return _Selection.Count; }
        }
        public object GetSelectedRow(int index)
        {
            return _Selection[index];
        }
        public int GetSelectedIndex(object row)
        {
            return _Selection.IndexOf(row);
        }
        public void ClearSelection()
        {
            _Selection.Clear();
            Invalidate();
        }
        /// <summary>
        /// The BeginUpdate/EndUpdate pair forces a refresh, so the unbound cells are re-read and
        /// the header and group checkboxes are repainted.
        /// </summary>
        public void Invalidate()
        {
            View.BeginUpdate();
            View.EndUpdate();
        }
        /// <summary>
        /// Rebuilds the list from the data rows at positions 0 to DataRowCount - 1, so group rows
        /// are never added.
        /// </summary>
        public void SelectAll()
        {
            _Selection.Clear();
            for (int i = 0; i <= View.DataRowCount - 1; i++)
            {
                _Selection.Add(View.GetRow(i));
            }
            Invalidate();
        }
        /// <summary>
        /// Returns early only when asked to select a group that is already full. Nested groups
        /// recurse, and leaf rows change without a per-row refresh.
        /// </summary>
        public void SelectGroup(int rowHandle, bool select)
        {
            if (IsGroupRowSelected(rowHandle) && select == true) return;
            for (int i = 0; i <= View.GetChildRowCount(rowHandle) - 1; i++)
            {
                int childHandle = View.GetChildRowHandle(rowHandle, i);
                if (View.IsGroupRow(childHandle))
                {
                    SelectGroup(childHandle, select);
                }
                else
                {
                    SelectRow(childHandle, select, false);
                }
            }
            Invalidate();
        }
        public void SelectRow(int rowHandle, bool select)
        {
            SelectRow(rowHandle, select, true);
        }
        /// <summary>
        /// Does nothing when the row already has the requested state, which keeps duplicates out of
        /// the list. The public overload passes true so each change repaints.
        /// </summary>
        private void SelectRow(int rowHandle, bool select, bool invalidate)
        {
            if (IsRowSelected(rowHandle) == select) return;
            object row = View.GetRow(rowHandle);
            if (select)
            {
                _Selection.Add(row);
            }
            else
            {
                _Selection.Remove(row);
            }
            if (invalidate) Invalidate();
        }
        /// <summary>
        /// Counts the direct children that are fully selected, and returns -1 as soon as a nested
        /// group is partial. For example, with 4 leaf children: 4 selected gives 1, 2 gives -1 and
        /// 0 gives 0. A group without children gives 0.
        /// </summary>
        public int GroupRowSelectionStatus(int rowHandle)
        {
            int ret = 0;
            for (int i = 0; i <= View.GetChildRowCount(rowHandle) - 1; i++)
            {
                int childHandle = View.GetChildRowHandle(rowHandle, i);
                if (View.IsGroupRow(childHandle))
                {
                    int subret = GroupRowSelectionStatus(childHandle);
                    if (subret < 0) return subret;
                    if (subret > 0) ret += 1;
                }
                else if (IsRowSelected(childHandle))
                {
                    ret += 1;
                }
            }
            if (ret == 0)
            {
                return 0;
            }
            else if (ret == View.GetChildRowCount(rowHandle))
            {
                return 1;
            }
            else
            {
                return -1;
            }
        }

        /// <summary>
        /// True only when every descendant leaf is selected. A group with no children is therefore
        /// reported as selected.
        /// </summary>
        public bool IsGroupRowSelected(int rowHandle)
        {
            for (int i = 0; i <= View.GetChildRowCount(rowHandle) - 1; i++)
            {
                int childHandle = View.GetChildRowHandle(rowHandle, i);
                if (View.IsGroupRow(childHandle))
                {
                    if (IsGroupRowSelected(childHandle) == false) return false;
                }
                else if (IsRowSelected(childHandle) == false)
                {
                    return false;
                }
            }
            return true;
        }
        public bool IsRowSelected(int rowHandle)
        {
            // Group handles are answered by their descendants. Leaf rows are looked up by their
            // data object in the selection list.
            if (View.IsGroupRow(rowHandle)) return IsGroupRowSelected(rowHandle);
            object row = View.GetRow(rowHandle);
            bool flag = (GetSelectedIndex(row) > -1);
            return flag;
        }

        public void SetHandleFocus()
        {
        }

        #region Selection
        private void view_CustomUnboundColumnData(object sender, CustomColumnDataEventArgs e)
        {
            if (object.ReferenceEquals(e.Column, CheckMarkColumn))
            {
                // On a read the cell shows the selection state. On a write the editor's value,
                // which must be a boolean, selects or deselects the row and repaints.
                if (e.IsGetData)
                {
                    e.Value = IsRowSelected(e.RowHandle);
                }
                else
                {
                    SelectRow(e.RowHandle, (bool)e.Value);
                }
            }
        }
        #endregion Selection

        private void Edit_EditValueChanged(object sender, EventArgs e)
        {
            // Posting the editor value at once pushes each checkbox click through the unbound-data
            // write path immediately, instead of when the cell loses focus.
            View.PostEditor();
        }

    }
}
