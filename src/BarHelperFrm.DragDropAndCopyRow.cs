/*
 * Reorders rows of the selected-toolbar grid by drag and drop, and handles its context menu, cell
 * editor suppression, row copying and disposal. DragOver and DragDrop both call GetDragObject to
 * read the dragged row index from the drag data. DragDrop then moves that entry within the grid's
 * bound list and rebinds it through LoadSelect.
 */
using ZalbeRio.Common;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ZalbeRio.DevControlEx;

namespace RaldeRel
{
    public partial class BarHelperFrm : BaseFrm
    {
        //开始拖拽码表项目
        private int GetDragObject(object sender, IDataObject data)
        {
            // The payload is expected to be an object array whose first element is the dragged row
            // index.
            Object[] DragObject = data.GetData(typeof(object[])) as Object[];
            if (DragObject == null) return -2;
            // Returns -2 when the payload is not an object array or the sender is not gcSelect,
            // and -1 when the first element is not an int; callers treat any negative result as
            // nothing to drop.
            if (sender.Equals(gcSelect))
            {
                if (DragObject[0] is int)
                {
                    return (int)DragObject[0];
                }
                return -1;
            }
            return -2;
        }

        private void dgvSelect_DragOver(object sender, DragEventArgs e)
        {
            int DragIndex = -1;

            DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo hitInfo = dgvSelect.CalcHitInfo(this.gcSelect.PointToClient(new Point(e.X, e.Y)));

            DragIndex = GetDragObject(sender, e.Data);

            // Rejects positions outside a row, invalid payloads, and hovering over the dragged row
            // itself.
            if (!hitInfo.InRow || DragIndex < 0 || DragIndex == hitInfo.RowHandle)
            {
                e.Effect = DragDropEffects.None;
                return;
            }

            // Bit 8 of KeyState is the Ctrl key: without it the effect is Move, with it Copy.
            if ((e.KeyState & 8) == 0)
            {
                e.Effect = DragDropEffects.Move;
                return;
            }

            e.Effect = DragDropEffects.Copy;
        }

        //放置
        private void dgvSelect_DragDrop(object sender, DragEventArgs e)
        {
            int DragIndex = -1;

            DragIndex = GetDragObject(sender, e.Data);

            List<VToolBarList> oldBLV;
            oldBLV = dgvSelect.DataSource as List<VToolBarList>;

            int newRowHandle = dgvSelect.CalcHitInfo(gcSelect.PointToClient(new Point(e.X, e.Y))).RowHandle;

            VToolBarList myBLV = oldBLV[DragIndex];

            // Removing before inserting shifts later rows: in [A,B,C,D,E], dragging index 1 onto
            // row 3 gives [A,C,D,B,E].
            oldBLV.RemoveAt(DragIndex);
            oldBLV.Insert(newRowHandle, myBLV) ;

            LoadSelect(oldBLV);
        }

        private void dgvSelect_ShowingEditor(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Cancels editing while any mouse button is held, so a press that starts a drag does
            // not open a cell editor.
            if (!MouseButtons.Equals(MouseButtons.None))
            {
                e.Cancel = true;
            }
        }

        private void gcMain_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                this.btnAddRow.Visible = true;

                this.btnRemoveRow.Visible = false;

                this.contextMenuStrip1.Show(MousePosition);
            }

        }

        private void simpleButton1_Click(object sender, EventArgs e)
        { }

        private void 复制行ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Passes the MId values of the selected rows, with MType.Bar and the current module
            // id, to a modal dialog.
            List<int> sourceList = GridViewHelper.GetIntSelectRowsList(dgvSelect, "MId");
            new GridModuleIdFrm(MType.Bar, sourceList, CurrentModuleId).ShowDialog(this);
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose( bool disposing )
        {
            if ( disposing && ( components != null ) )
            {
                components.Dispose( );
            }
            base.Dispose( disposing );
        }
    }
}
