/*
 * Lets the user edit one module's grid column settings, each column shown as a row with its order,
 * width, visibility, freezing and cell alignment. LoadData fetches a List<DBGrid> from
 * GridManager's cache for ModuleItem.ModuleId, or the defaults when restoring, and binds it to the
 * grid. Dragging rows reorders that same list in place and rebinds it. Saving rebuilds the
 * settings from the rows in display order, writes them to GridManager's cache, logs the change and
 * raises DataChanged. MouseDown stores the pressed row in hitInfo for MouseMove, and ModuleItem
 * must be set through the TModule constructor before the form loads.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors.Repository;
using ZalbeRio.Data;
using ZalbeRio.DevControlEx;
using ZalbeRio.Common;
using System.Reflection;
using ZalbeRio.BLL;

namespace RaldeRel
{
  /// <summary>
  /// 选择列表窗口
  /// </summary>
  public partial class GridFrm : BaseListFrm
  {
    /// <summary>
    /// Set by MouseDown only when the press lands on a data row, otherwise null; MouseMove uses its
    /// HitPoint as the drag origin and its RowHandle as the dragged row.
    /// </summary>
    private DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo hitInfo = null;

    // 宣告一个外部使用的数据事件句柄
    private DataChangedEventHandler dataChangedHandler = null;

    /// <summary>
    /// 移除或添加对程序使用者对自定义控件的绑定。
    /// </summary>
    public event DataChangedEventHandler DataChanged
    {
      // Lock-free subscribe: combine the delegate read from the field, then store the result only
      // if the field still holds that value; if another thread changed it meanwhile,
      // CompareExchange returns a different value and the loop retries.
      add
      {
        DataChangedEventHandler inst;
        DataChangedEventHandler comparand;
        do
        {
          inst = dataChangedHandler;
          DataChangedEventHandler newInst = (DataChangedEventHandler)Delegate.Combine(comparand = inst, value);
          inst = System.Threading.Interlocked.CompareExchange<DataChangedEventHandler>(ref dataChangedHandler, newInst, comparand);
        }
        while (inst != comparand);
      }
      // Same compare-and-swap loop using Delegate.Remove; removing the last handler leaves the
      // field null, so OnChanged then raises nothing.
      remove
      {
        DataChangedEventHandler inst;
        DataChangedEventHandler comparand;
        do
        {
          inst = dataChangedHandler;
          DataChangedEventHandler newInst = (DataChangedEventHandler)Delegate.Remove(comparand = inst, value);
          inst = System.Threading.Interlocked.CompareExchange<DataChangedEventHandler>(ref dataChangedHandler, newInst, comparand);
        }
        while (inst != comparand);
      }
    }


    /// <summary>
    /// Stays null with the parameterless constructor, yet Load, LoadData and both save paths read
    /// ModuleItem.ModuleId.
    /// </summary>
    private TModule ModuleItem = null;

    public GridFrm()
    {
      InitializeComponent();
    }

    public GridFrm(TModule moduleItem)
      : this()
    {
      ModuleItem = moduleItem;
    }

    protected override int PrimaryKeyValue
    {
      get { return dgv.GetIntValue("GridId", 0); }
    }


    /// <summary>
    /// 载入当前窗体
    /// </summary>
    private void GridFrm_Load(object sender, EventArgs e)
    {
      SetFromInfo(this, "显示列表设置", null);
      // For these four account modules the visibility column is read-only, so columns can be
      // reordered and resized but not hidden; other modules allow toggling visibility. Both
      // branches then load the cached settings.
      if (new string[] { ModuleID.CustomerAccountDetails, ModuleID.CustomerAccountList, 
         ModuleID.SupplierAccountDetails, ModuleID.SupplierAccountList }.Contains(ModuleItem.ModuleId))
      {
        dgv.Columns["ColVisible"].OptionsColumn.ReadOnly = true;
        LoadData();
      }
      else
      {
        dgv.Columns["ColVisible"].OptionsColumn.ReadOnly = false;
        LoadData();
      }
    }

    private void GridFrm_KeyDown(object sender, KeyEventArgs e)
    {
      // KeyData includes modifier keys, so only plain F5, F6 or F9 match; KeyPreview lets the form
      // see these keys even while the grid has focus.
      switch (e.KeyData)
      {
        case Keys.F6:
          btnDefault_Click(null, null);
          break;
        case Keys.F5:
          btnUpdate_Click(null, null);
          break;
        case Keys.F9:
          btnCancel_Click(null, null);
          break;
      }

    }


    private void btnDefault_Click(object sender, EventArgs e)
    {
      // restoreData asks GridManager for the default settings; they only replace what the grid
      // shows until a save stores them.
      LoadData(null, true);
    }


    private void btnUpdate_Click(object sender, EventArgs e)
    {
      // Commits any cell still being edited so the last change is included in the rows read below.
      dgv.CloseEditor();
      List<DBGrid> gridFields = new List<DBGrid>();
      for (int i = 0; i < dgv.RowCount; i++)
      {
        DBGrid item = new DBGrid();
        // ColIndex comes from the row's position, not from a stored value, so the drag-and-drop
        // order becomes the saved order; a row dragged to the top saves with ColIndex 0.
        item.ColIndex = i;
        item.Title = dgv.GetStringValue(i, "Title", "");
        // Flags go through a string to ToBool with false as the fallback; numeric cells fall back
        // to 0.
        item.ColVisible = dgv.GetRowCellValue(i, "ColVisible").ObjToString("").ToBool(false);
        item.ColWidth = dgv.GetRowCellValue(i, "ColWidth").ToInt(0);
        item.ColumnCellHAlignment = dgv.GetRowCellValue(i, "ColumnCellHAlignment").ToInt(0);
        item.Frozen = dgv.GetRowCellValue(i, "Frozen").ObjToString("").ToBool(false);
        item.GridId = dgv.GetRowCellValue(i, "GridId").ToInt(0);
        gridFields.Add(item);
      }

      // Subscribers receive Changed = true only after the cache update and the log entry have run.
      GridManager.UpdateCache(gridFields, ModuleItem.ModuleId);
      LogWrite(this, MethodBase.GetCurrentMethod(), ActionType.Modify, "用户对" + ModuleItem.Title + "进行了显示列表设置的修改！");
      DataEventArgs ea = new DataEventArgs();
      ea.Changed = true;
      OnChanged(ea);
    }


    private void btnCancel_Click(object sender, EventArgs e)
    {
      this.Close();
    }


    /// <summary>
    /// Builds and saves the same list as btnUpdate_Click, but disables this button while it runs,
    /// shows any exception with MsgBox, and the finally block restores the cursor and button even
    /// when saving fails.
    /// </summary>
    private void tbtnUpdate_ItemClick(object sender, ItemClickEventArgs e)
    {
      this.Cursor = Cursors.No;
      tsInfo.SetText("本功能禁用！");
      tbtnUpdate.Enabled = false;
      try
      {
        dgv.CloseEditor();
        List<DBGrid> gridFields = new List<DBGrid>();
        for (int i = 0; i < dgv.RowCount; i++)
        {
          DBGrid item = new DBGrid();
          item.ColIndex = i;
          item.Title = dgv.GetStringValue(i, "Title", "");
          item.ColVisible = dgv.GetRowCellValue(i, "ColVisible").ObjToString("").ToBool(false);
          item.ColWidth = dgv.GetRowCellValue(i, "ColWidth").ToInt(0);
          item.ColumnCellHAlignment = dgv.GetRowCellValue(i, "ColumnCellHAlignment").ToInt(0);
          item.Frozen = dgv.GetRowCellValue(i, "Frozen").ObjToString("").ToBool(false);
          item.GridId = dgv.GetRowCellValue(i, "GridId").ToInt(0);
          gridFields.Add(item);
        }

        GridManager.UpdateCache(gridFields, ModuleItem.ModuleId);

        LogWrite(this, MethodBase.GetCurrentMethod(), ActionType.Modify, "用户对" + ModuleItem.Title + "进行了显示列表设置的修改！");
        DataEventArgs ea = new DataEventArgs();
        ea.Changed = true;
        OnChanged(ea);
        tsInfo.SetText("列表设置保存成功！");
      }
      catch (Exception ex)
      {
        MsgBox(ex);
      }
      finally
      {
        this.Cursor = Cursors.Default;
        tbtnUpdate.Enabled = true;
      }
    }

    /// <summary>
    /// The toolbar's restore-defaults button, same as F6.
    /// </summary>
    private void tbtnCancel_ItemClick(object sender, ItemClickEventArgs e)
    {
      LoadData(null, true);
    }

    private void tbtnClose_ItemClick(object sender, ItemClickEventArgs e)
    {
      this.Close();
    }

    protected override void LoadDefaultData()
    {
      dgv.OptionsCustomization.AllowQuickHideColumns = false;
      dgv.OptionsCustomization.AllowFilter = false;
      dgv.OptionsCustomization.AllowSort = false;
      dgv.OptionsMenu.EnableColumnMenu = false;
      // Single cell selection here replaces the MultiSelect = true set in the designer.
      dgv.OptionsSelection.MultiSelect = false;
      dgv.OptionsSelection.MultiSelectMode = GridMultiSelectMode.CellSelect;
      dgv.OptionsCustomization.AllowQuickHideColumns = false;

    }


    /// <summary>
    /// Items passed in, as after a drag, are bound as they are; otherwise they come from the cache.
    /// Each call also rebuilds the alignment lookup, whose cells store the numbers 1 to 3 and
    /// display the left, centre and right labels.
    /// </summary>
    private void LoadData(List<DBGrid> items = null, bool restoreData = false)
    {
      if (items == null)
      {
        items = GridManager.GetGridSettingByCache(ModuleItem.ModuleId, restoreData);
      }
      gcMain.DataSource = items;
      // Forces the grid to re-read the list, which matters when a drag passes back the same list
      // instance that is already bound.
      gcMain.RefreshDataSource();

      var valueList = new List<MyListItem> {    new MyListItem(1,"靠左"), 
                                                        new MyListItem(2,"居中"), 
                                                        new MyListItem(3,"靠右") }
                                                        .Select(e => new { ColumnCellHAlignment = e.Value, Title = e.Name }).ToList();


      RepositoryItemLookUpEdit cboList = new RepositoryItemLookUpEdit();
      // The key column is hidden, so the dropdown lists only the names.
      var columns = new DevExpress.XtraEditors.Controls.LookUpColumnInfo("ColumnCellHAlignment", "序号");
      columns.Visible = false;
      cboList.Columns.Add(columns);
      columns = new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Title", "名称");
      cboList.Columns.Add(columns);
      cboList.DataSource = valueList;

      dgv.SetRepositoryItemLookUpEdit("ColumnCellHAlignment", cboList, "Title", "ColumnCellHAlignment");
    }



    private void OnChanged(DataEventArgs e)
    {
      if (dataChangedHandler != null)
        dataChangedHandler(e);
    }


    private void dgv_MouseDown(object sender, MouseEventArgs e)
    {
      hitInfo = null;
      // Headers and empty space give a negative row handle, so a drag can start only from a data
      // row.
      if (dgv.CalcHitInfo(new Point(e.X, e.Y)).RowHandle >= 0)
        hitInfo = dgv.CalcHitInfo(new Point(e.X, e.Y));
    }

    private void dgv_MouseMove(object sender, MouseEventArgs e)
    {
      if (hitInfo == null) return;
      if (e.Button == MouseButtons.Left)
      {
        // Drag threshold is a DragSize rectangle centred on the press point; with a 4x4 size the
        // mouse must move beyond about 2 pixels before a drag starts.
        Rectangle rect = new Rectangle(new Point(hitInfo.HitPoint.X - SystemInformation.DragSize.Width / 2, hitInfo.HitPoint.Y - SystemInformation.DragSize.Height / 2), SystemInformation.DragSize);
        if (!rect.Contains(new Point(e.X, e.Y)))
        {
          // The payload is {row handle, gcMain}, which GetDragObject unpacks on the receiving
          // side.
          if (hitInfo.InRow)//InRow也表示是否hit到grid
            gcMain.DoDragDrop(new object[] { hitInfo.RowHandle, gcMain }, DragDropEffects.All);
        }
      }
    }

    /// <summary>
    /// Returns the dragged row handle for this form's object[] payload sent to gcMain, -1 if its
    /// first element is not an int, and -2 for any other data or sender; callers treat any negative
    /// value as not droppable.
    /// </summary>
    private int GetDragObject(object sender, IDataObject data)
    {
      object[] objs = data.GetData(typeof(object[])) as object[];
      if (objs != null && sender.Equals(gcMain))
      {
        if (objs[0] is int)
          return (int)objs[0];
        return -1;
      }
      return -2;
    }

    private void dgv_DragOver(object sender, DragEventArgs e)
    {
      DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo ghi = dgv.CalcHitInfo(gcMain.PointToClient(new Point(e.X, e.Y)));
      int dragObject = GetDragObject(sender, e.Data);
      // A drop is offered only over a different data row. KeyState bit 8 is the Ctrl key, which
      // shows the Copy cursor, but the drop itself always moves the row.
      if (ghi.InRow && dragObject >= 0 && dragObject != ghi.RowHandle)
      {
        if ((e.KeyState & 8) > 0)
        {
          e.Effect = DragDropEffects.Copy;
        }
        else
        {
          e.Effect = DragDropEffects.Move;
        }
      }
      else
      {
        e.Effect = DragDropEffects.None;
      }
    }

    private void dgv_DragDrop(object sender, DragEventArgs e)
    {
      // Reorders the bound list in place by RemoveAt and then Insert at the target row. With
      // A,B,C,D, dragging B (row 1) onto row 3 gives A,C,D,B; dragging D (row 3) onto row 1 gives
      // A,D,B,C.
      List<DBGrid> gridFields = dgv.DataSource as List<DBGrid>;

      int curRowHandle = GetDragObject(sender, e.Data);
      int curDropIndex = dgv.CalcHitInfo(gcMain.PointToClient(new Point(e.X, e.Y))).RowHandle;
      if (curDropIndex >= curRowHandle)
      {
        DBGrid newItem = gridFields[curRowHandle];
        gridFields.RemoveAt(curRowHandle);
        gridFields.Insert(curDropIndex, newItem);
      }
      else
      {
        DBGrid newItem = gridFields[curRowHandle];
        gridFields.RemoveAt(curRowHandle);
        gridFields.Insert(curDropIndex, newItem);
      }

      // Rebinds the reordered list; ColIndex values stay stale until a save renumbers them.
      LoadData(gridFields);

    }

    private void dgv_ShowingEditor(object sender, CancelEventArgs e)
    {
      // Refuses to open a cell editor while any mouse button is held, so pressing a row to drag it
      // does not start editing.
      if (!Control.MouseButtons.Equals(MouseButtons.None))
        e.Cancel = true;
    }

  }

}
