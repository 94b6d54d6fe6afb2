/*
 * Runs an order form that sends repair items to a supplier, built on the hooks of BaseOrderFrm.
 * Moving through the master binding source copies the selected order into the header editors,
 * stores its OrderId in CurrentEntity, sets the button states and loads that order's detail rows.
 * Selecting a detail row stores its RowGuid in CurrentDetailsEntity. When the base form saves, it
 * reads those two values back together with the editor contents to build the header and detail
 * entities. Printing flattens the header and details into one DataTable for a Grid++ report. Batch
 * copy sends the details of every listed order to one chosen supplier.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraPrinting;
using ZalbeRio.BLL;
using ZalbeRio.Data;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using ZalbeRio.DevControlEx;
using DevExpress.Utils.Menu;
using DevExpress.XtraBars;
using DevExpress.XtraRichEdit;
using RaldeRel;
using DevExpress.XtraGrid.Views.Grid;
using DataTable = System.Data.DataTable;
using DataRow = System.Data.DataRow;

namespace RaldeRel {
    /// <summary>
    /// 返修发供应商
    /// </summary>
    public partial class SendSupplierOrderFrm : BaseOrderFrm {
        #region 构造函数

        #endregion
        #region 初始化控件
        /// <summary>
        /// 初始化主表控件
        /// </summary>
        protected override void InitMasterControl() {
            // The order date editor is registered as a master control. Master rows use the
            // VFullOrderList view model and are keyed by row GUID. They are sorted newest date
            // first, with order id breaking ties between orders on the same date.
            MasterControl.Add(orderDateDateEdit);
            MasterGridView = orderGridView;
            MasterViewModel = VFullOrderList.Description(false);
            MasterKeyFieldName = BaseOrderEntity.FIELD_ROWGUID;
            MasterOrderByFieldName = BaseOrderEntity.FIELD_ORDERDATE + " DESC, " + TSendSupplierOrder.FIELD_ORDERID;
        }
        /// <summary>
        /// 初始化验证控件
        /// </summary>
        protected override void InitValidController() {
            // The validator must be bound to the layout control before the editor and label pairs
            // are added. Each pair links a required editor to the label that reports it.
            ValidController.Initilize(this.layoutControl1);
            ValidController.AddControl(orderDateDateEdit, orderDateLabel);
            ValidController.AddControl(warrantyIdComboBoxEdit, warrantyIdLabel);
        }

        #endregion
        #region 验证并获取主表实体
        /// <summary>
        /// 验证并获取主表实体
        /// </summary>
        protected override object ValidGetMasterEntity(ZalbeRio.Data.EntityState state) {
            // Builds a fresh entity from the header editors. Only the per-state fields differ
            // between a new order and an edited one.
            var entity = new TSendSupplierOrder();
            switch (state) {
                case EntityState.Added:
                    // A new order gets a generated code from the order prefix and the local
                    // current time.
                    entity.OrderCode = OrderManager.CreateNewOrderCode(TSendSupplierOrder.ORDERCODE_PREFIXTEXT, DateTime.Now);
                    break;
                case EntityState.Modified:
                    // An edit reuses the existing id. CurrentEntity holds the OrderId as a boxed
                    // int, set when the master row changes, so the cast relies on that.
                    entity.OrderId = (int)CurrentEntity;
                    break;
            }
            // The warehouse id comes from the logged-in session, while the warehouse name is taken
            // from the combo's display text.
            entity.WarehouseId = ZalbeRio.Data.Administrator.CurrentWarehouseId;
            entity.WarehouseName = this.backWarehouseIdComboBoxEdit.Text;
            // The supplier combo must hold an int EditValue here, because the cast needs a
            // selected supplier.
            entity.SupplierId = (int)this.backSupplierIdComboBoxEdit.EditValue;
            entity.SupplierName = this.backSupplierIdComboBoxEdit.Text;
            entity.SupplierUser = this.contactUserTextEdit.Text;
            entity.SupplierMobile = this.mobileTextEdit.Text;
            entity.SupplierAddress = this.addressTextEdit.Text;
            entity.OrderUser = this.orderUserComboBoxEdit.Text;
            entity.OrderDt = this.orderDateDateEdit.DateTime;
            entity.Remark = this.remarkTextEdit.Text;
            entity.ShippingOrderCode = this.deliveryCodeTextBox.Text;
            return entity;
        }
        /// <summary>
        /// 验证并获取明细实体
        /// </summary>
        protected override object ValidGetDetailsEntity(object entity) {
            // Reuses a detail entity that is passed in. Any other input produces a new detail
            // entity.
            TSendSupplierOrderDetails ret = null;
            if (entity is TSendSupplierOrderDetails) {
                ret = (TSendSupplierOrderDetails)entity;
            } else {
                ret = new TSendSupplierOrderDetails();
                // A new detail gets the session warehouse only when no detail row is selected.
                // CurrentDetailsEntity holds the selected row's RowGuid string, or nothing.
                if (string.IsNullOrEmpty(CurrentDetailsEntity as string))
                    ret.WarehouseId = ZalbeRio.Data.Administrator.CurrentWarehouseId;
            }
            // Every detail is tied to the current header's id, whether it was reused or newly
            // created.
            ret.OrderId = this.CurrentId;
            return ret;
        }
        #endregion
        /// <summary>
        /// 表头设置只读
        /// </summary>
        public override void SetMasterReadOnly() {
            // Applies the lock state to the whole header panel, then defaults the date editor to
            // today and sets its format.
            OrderPanel.SetReadonly(LockIsReadOnly);
            orderDateDateEdit.SetToday();
            orderDateDateEdit.SetDateFormat();
        }
        /// <summary>
        /// 表体设置只读
        /// </summary>
        protected override void SetDetailsReadOnly() {
        }
        /// <summary>
        /// 接收单据数据
        /// </summary>
        protected override void Receive() {
            // Defaults the order user to the logged-in user and the date to the server clock, not
            // the local clock.
            this.orderUserComboBoxEdit.Text = ZalbeRio.Data.Administrator.CurrentUserName;
            this.orderDateDateEdit.DateTime = ZalbeRio.BLL.BaseManager.GetServerDateTime();
            // Calls the refresh handler directly with a null event argument, which reloads the
            // supplier list.
            this.supplierRefreshButton_Click(this.supplierRefreshButton, null);//刷新供应商
        }
        /// <summary>
        /// 重写查看按钮验证
        /// </summary>
        protected override bool ViewButtonValidation() {
            return true;
        }
        /// <summary>
        /// 重写新增按钮验证
        /// </summary>
        protected override bool AddButtonValidation() {
             // New orders drop the warranty combo from validation, so it is no longer required
             // after Add. It was registered as required in InitValidController.
             ValidController.RemoveControl(warrantyIdComboBoxEdit);
            return true;
        }
        /// <summary>
        /// 重写修改按钮验证
        /// </summary>
        /// <returns></returns>
        protected override bool EditButtonValidation() {
            return true;
        }
        /// <summary>
        /// 主键名称
        /// </summary>
        protected override string KeyFieldName {
            // Rows are identified by row GUID, matching MasterKeyFieldName.
            get { return TSendSupplierOrder.FIELD_ROWGUID; }
        }

        #region 加载明细显示
        /// <summary>
        /// 送外维修申请单(发供应商)主表记录集变更
        /// </summary>
        private void orderMaterBindingSource_CurrentItemChanged(object sender, EventArgs e) {
            try {
                //明细设置为只读，禁用属性控制
                IsReadOnly = true;
                // When the list is empty or positioned on nothing, Current is not a VFullOrderList
                // and the handler leaves. The finally block still runs and closes the loading
                // panel.
                if (!(orderMaterBindingSource.Current is VFullOrderList)) return;
                var entity = (VFullOrderList)orderMaterBindingSource.Current;
                this.Text = "送供应商维修工单[" + entity.OrderCode + "]";
                // Stores the OrderId that ValidGetMasterEntity and DoPrintView later use through
                // CurrentEntity and CurrentId.
                CurrentEntity = entity.OrderId;
                orderDateDateEdit.EditValue = entity.OrderDt;
                orderUserComboBoxEdit.Text = entity.OrderUser; //订单申请人
                backSupplierIdComboBoxEdit.Text = entity.SupplierName; //接收供应商
                contactUserTextEdit.EditValue = entity.SupplierUser; //联系人
                mobileTextEdit.EditValue = entity.SupplierMobile;
                addressTextEdit.EditValue = entity.SupplierAddress; //送货地址
                remarkTextEdit.EditValue = entity.Remark; //备注
                deliveryCodeTextBox.Text = entity.ShippingOrderCode;

                //不同的送外状态会影响是否可加载和增删改操作
                switch ((RepairState)entity.StateId.GetValue()) {
                    // The switch has only a default branch, so every state disables Add, Edit and
                    // Delete for the details.
                    default: //已送供应商状态，无需添加、修改、删除明细了
                        AddButton.Enabled = AddIsEnabled = false;
                        EditButton.Enabled = DeleteButton.Enabled = false;
                        break;
                }


                var tState = (RepairState)entity.StateId.GetValue();
                // Passes the current state, the SthCompany target state and the current id. The
                // boolean result alone decides whether Undo is enabled.
                bool eBool = RepairStateManager.Save(tState, RepairState.SthCompany, CurrentId);
                // Undo ends up enabled exactly when the call above returned true.
                this.UndoButton.Enabled = !eBool ? false : true;
                //显示主表对应的明细
                sendSupplierOrderDetailsBindingSource.DataSource = SendSuppOrderDetailsManager.LoadDetailsListByOrderId(entity.OrderId, null);
            }
            catch (Exception ex) {
                // Exceptions are logged and not rethrown, so a failed load leaves the form showing
                // whatever was set before the failure.
                SoftLogManager.Error(ex);
            } finally {
                this.loadingPanel.Close();
                //加载完成后恢复原有的只读性
                this.IsReadOnly = this.IsReadOnly;
            }
        }

        #endregion
        #region 明细表
        /// <summary>
        /// 显示页的加载
        /// </summary>
        private void sendSupplierOrderDetailsBindingSource_CurrentItemChanged(object sender, EventArgs e) {
            try {
                // This guards against an empty detail list, where Current is null.
                if (!(sendSupplierOrderDetailsBindingSource.Current is VSendSupplierOrderDetails))
                    return;
                var entity = (VSendSupplierOrderDetails)sendSupplierOrderDetailsBindingSource.Current;
                // The RowGuid stored here is what ValidGetDetailsEntity tests as a string.
                CurrentDetailsEntity = entity.RowGuid;
            }
            catch (Exception ex) {
                SoftLogManager.Error(ex);
            } finally {
                this.loadingPanel.Close();
            }
        }

        #endregion
        /// <summary>
        /// 切换供应商后，带出供应商的联系信息
        /// </summary>
        private void backSupplierIdComboBoxEdit_EditValueChanged(object sender, EventArgs e) {
            // Contact fields are not refilled while a delete is in progress.
            if (EditType == EntityState.Deleted) return;
            // A cleared combo leaves the existing contact fields untouched.
            if (backSupplierIdComboBoxEdit.EditValue == null) return;
            // Looks up the full supplier record by the selected id and overwrites the contact,
            // mobile, telephone and address editors with it.
            var supplier = ZalbeRio.BLL.SupplierManager.Get((int)backSupplierIdComboBoxEdit.EditValue);
            this.contactUserTextEdit.Text = supplier.ContactUser; //联系人
            this.mobileTextEdit.Text = supplier.Mobile;
            this.telTextEdit.Text = supplier.Tel;
            this.addressTextEdit.Text = supplier.Address; //送货地址;
        }
        /// <summary>
        /// 维修编号明细都同步显示到表头字段里，以备打印、查询列显示
        /// </summary>
        protected override void UpdateHeadDetail() {
        }
        #region 点选货号
        /// <summary>
        /// 点选货号后，再选则商品名称
        /// </summary>
        private void goodDamagedIdGridLookUpEdit_EditValueChanged(object sender, EventArgs e) {
        }
        /// <summary>
        /// 货号选择框下拉事件，主要是为了刷新选择表格的数据量
        /// </summary>
        private void goodDamagedIdGridLookUpEdit_Popup(object sender, EventArgs e) {
            try {
                // Reloads the product list every time the dropdown opens, filtered by the text of
                // the units editor. A load error is logged and the previous list stays.
                this.productBindingSource.DataSource = ZalbeRio.BLL.CommodityManager.GetList4Damage(unitsTextEdit.Text);
            }
            catch (Exception ex) {
                SoftLogManager.Error(ex);
            }
        }
        #endregion
        #region 打印和预览

        /// <summary>
        /// 打印报表
        /// </summary>
        protected override void PrintButton_PrintClick() {
            // Print and preview both call the same routine with mode 0, so both open the report
            // preview without the designer.
            DoPrintView(0, 1,false);
        }
        /// <summary>
        /// 预览报表
        /// </summary>
        protected override void PreviewButton_PreviewClick() {
            DoPrintView(0, 1, false); 
        }
        #endregion

        #region 打印和预览报表
        /// <summary>
        /// 打印页面
        /// </summary>
        /// <param name="preview">0-打印 1-Excel 2-Tiff 3-Html 4-Rtf 5-PDF</param>
        /// <param name="styleIndex"></param>
        /// <param name="show">是否弹出打印设计器</param>
        private void DoPrintView(int preview, int styleIndex,bool show=false) {
            // Nothing is printed until the order has an id of at least 1, which means the order
            // has been saved.
            if (CurrentId < 1) return;
            Application.DoEvents();
            // Header values are read back from storage by id, not from the editors, so unsaved
            // edits do not appear on the printout.
            var header = ZalbeRio.BLL.SendSuppOrderManager.GetOrderHeader(CurrentId);
            string filePath = ReportHelper.LoadDefaultReport("外送供应商单");
            using (grproLib.GridppReport report = new grproLib.GridppReport()) {
                if (ReportHelper.LoadReportFile(report, filePath)) {
                    // One table holds both header and detail columns. The report is expected to
                    // separate them by which columns each row fills.
                    DataTable dt = new DataTable(ZalbeRio.BLL.SendSuppOrderManager.PRINTTABLENAME);
                    //表头信息
                    dt.Columns.Add(TSendSupplierOrder.FIELD_DELIVERYCODE, typeof(string));//运单号
                    dt.Columns.Add(TSendSupplierOrder.FIELD_ORDERCODE, typeof(string));//订单号
                    dt.Columns.Add(TSendSupplierOrder.FIELD_ORDERDATE, typeof(DateTime));//订单日期
                    dt.Columns.Add(TSendSupplierOrder.FIELD_SUPPLIERNAME, typeof(string));//供应商
                    dt.Columns.Add(TSendSupplierOrder.FIELD_SUPPLIERUSER, typeof(string));//联系人
                    dt.Columns.Add(TSendSupplierOrder.FIELD_SUPPLIERMOBILE, typeof(string));//联系电话
                    dt.Columns.Add(TSendSupplierOrder.FIELD_SUPPLIERADDRESS, typeof(string));//送货地址
                    dt.Columns.Add(TSendSupplierOrder.FIELD_ORDERUSER, typeof(string));//订单人
                    dt.Columns.Add(TSendSupplierOrder.FIELD_REMARK, typeof(string));//备注
                    #region 固定字样栏目
                    // These columns carry fixed caption text that is the same on every printout.
                    dt.Columns.Add("BackUnder", typeof(string));
                    dt.Columns.Add("BackUnderSign", typeof(string));
                    dt.Columns.Add("ReceiveDate", typeof(string));
                    #endregion

                    //主键
                    dt.Columns.Add("OrderId", typeof(int));

                    #region 创建表格栏目
                    //表体信息
                    dt.Columns.Add("ListNumber", typeof(int));//序号
                    dt.Columns.Add(TSendSupplierOrder.FIELD_WARRANTYNAME, typeof(string));//维修类型
                    dt.Columns.Add("GoodDamage", typeof(string));//问题描述 带★标记
                    dt.Columns.Add("Remarks", typeof(string));//备注 也是带★标记的
                    #endregion

                    #region 载入数据
                    // The first row carries only the header fields, the captions and OrderId. Its
                    // detail columns stay DBNull.
                    DataRow newRow = dt.NewRow();
                    newRow[TSendSupplierOrder.FIELD_DELIVERYCODE] = header.ShippingOrderCode;
                    newRow[TSendSupplierOrder.FIELD_ORDERCODE] = header.OrderCode;
                    newRow[TSendSupplierOrder.FIELD_ORDERDATE] = header.OrderDt;
                    newRow[TSendSupplierOrder.FIELD_SUPPLIERNAME] = header.SupplierName;
                    newRow[TSendSupplierOrder.FIELD_SUPPLIERUSER] = header.SupplierUser;
                    newRow[TSendSupplierOrder.FIELD_SUPPLIERMOBILE] = header.SupplierMobile;
                    newRow[TSendSupplierOrder.FIELD_SUPPLIERADDRESS] = header.SupplierAddress;
                    newRow[TSendSupplierOrder.FIELD_ORDERUSER] = header.OrderUser;
                    newRow[TSendSupplierOrder.FIELD_REMARK] = header.Remark;
                    
                    // The spaces leave room on paper for a handwritten year, month and day.
                    newRow["ReceiveDate"] = "收货日期：            年         月         日";
                    newRow["BackUnder"] = "收货公司签章：";
                    newRow["BackUnderSign"] = "送货人签章：";
                    
                    newRow["OrderId"] = CurrentId;
                    dt.Rows.Add(newRow);

                    // Each detail becomes its own row with only the detail columns filled. For
                    // example, three items produce rows numbered 1, 2 and 3 after the header row.
                    List<VSendSupplierOrderDetails> items = ZalbeRio.BLL.SendSuppOrderDetailsManager.GetListByOrderTable(CurrentId);
                    for (int i = 0; i < items.Count; i++) {
                        DataRow detRow = dt.NewRow();
                        detRow["ListNumber"] = i + 1;
                        detRow[TSendSupplierOrder.FIELD_WARRANTYNAME] = items[i].WarrantyName; //保修状态
                        // The problem description is produced by GetGoodDamageText from the item's
                        // ModelName.
                        detRow["GoodDamage"] = this.GetGoodDamageText(items[i].ModelName);//问题描述
                        detRow["Remarks"] = items[i].DetailsRemark;//备注
                        dt.Rows.Add(detRow);
                    }
                    #endregion
                    
                    //绑定数据
                    Utility.FillRecordToReport(report, dt);
                    // Mode 0 opens a print preview, with the designer shown only when show is
                    // true. Any other mode exports to a file.
                    if (preview == 0) {
                        report.PrintPreview(show);
                    }
                    else {
                        // Builds the date suffix for the default file name without zero padding,
                        // so month 3 appears as "3", not "03".
                        String DateTime = System.DateTime.Now.Year + "-" + System.DateTime.Now.Month + "-" + System.DateTime.Now.Day;
                        ExportOptions options2;
                        // The save dialog receives preview by reference and can change the export
                        // kind. It also returns the export options to use.
                        String fileName = ZalbeRio.DevControlEx.FileDialogHelper.OnSelectSaveFile("保存到", this.Text + DateTime, ref preview, out options2);
                        // The second argument is true only when the export kind from the dialog is
                        // 1.
                        report.ExportDirect(fileName, (preview == 1) ? true : false, false, options2);
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// 屏蔽父类的鼠标右键事件
        /// </summary>
        private void DetailsContextMenuStrip_Opening(object sender, CancelEventArgs e) {
            // Cancelling the opening event keeps the inherited detail context menu from appearing
            // on this form.
            e.Cancel = true; //禁用屏蔽父类的鼠标右键事件的事情
        }

        #region 复制到粘贴板
        /// <summary>
        /// 复制到粘贴板
        /// </summary>
        protected override void CopyToClipBoardButton_Click(object sender, EventArgs e) {
        }
        #endregion

        /// <summary>
        /// 扩展一下仓库的默认值
        /// </summary>
        /// <param name="act"></param>
        public override void Add(Action<TSendSupplierOrder> act) {
            // Selects the first warehouse entry before the base Add runs, so the new order starts
            // with that default.
            this.backWarehouseIdComboBoxEdit.SelectedIndex = 0; //默认从生产仓库发送
            base.Add(act);
        }
        #region 批量操作
        /// <summary>
        /// 批量复制单据，只能是电气类来复制
        /// </summary>
        protected override void BatchCopyButton_ItemClick(object sender, ItemClickEventArgs e) {
            //批量复制只针对写硬件类，不能是直接点击
            var state = this.stateComboBoxEdit.EditValue == null ? 0 : ((EnumData)this.stateComboBoxEdit.EditValue).GetValue();
            // Saves the focused row handle so the previous selection can be put back if the copy
            // is refused.
            var row = this.orderGridView.FocusedRowHandle;
            //对于返修来说，只能是【送检库写机编辑】类的来复制
            if ((RepairState)state != RepairState.WriteSupplier) {
                MessageBoxEx.Show("只能针对【" + RepairStateManager.GetEnumList(RepairState.WriteSupplier).GetText() + "】进行批量复制。");
                // Ends and clears sorting, then applies the saved handle to both the grid and the
                // binding source so they point at the same position again.
                this.orderGridView.EndSort();
                this.orderGridView.ClearSorting();
                orderGridView.FocusedRowHandle = row;
                orderMaterBindingSource.Position = row;
                return;
            }
            // From here on, every return path shown calls EndLongTime to close the long-running
            // indicator.
            FormHelper.StartLongTime();
            // Collects the GUIDs of all orders currently in the master list, not just the focused
            // one. Each RowGuid string must parse as a Guid.
            List<VFullOrderList> HeadList = orderMaterBindingSource.DataSource as List<VFullOrderList>;
            Guid[] guids = new Guid[HeadList.Count];
            for (int i = 0; i < HeadList.Count; i++) guids[i] = new Guid(HeadList[i].RowGuid);
            // Stops early if none of the listed orders has any details to copy.
            List<VSendSupplierOrderDetails> items = SendSuppOrderDetailsManager.GetListByOrderIdsForBatchCopy(guids);
            if (items.Count < 1) {
                FormHelper.EndLongTime();
                return;
            }
            //选择供应商
            var supplierId = FormHelper.ShowMessageBoxForm<int>("请选择供应商", "", MessageBoxButtons.OK, false,
                () => {
                    return ZalbeRio.BLL.SupplierManager.GetSupplierList(" AND " + ZalbeRio.Data.TSupplier.FIELD_PARENTID + "=0");
                },
            () => { },
            (tSupplier) => {
                return tSupplier.SupplierId;
            }, (SupplierId) => {
                return SupplierId.SupplierName;
            }, (SupplierId) => {
                return this.sendSupplierOrderDetailsGridView.DataSource as List<VSendSupplierOrderDetails> != null;
            });
            // A result of 0 is treated as no supplier chosen and ends the batch.
            if (supplierId == 0) {
                FormHelper.EndLongTime();
                return;
            }
            StringBuilder log = new StringBuilder();//记录返回信息
            //以机器编号一个个插入
            int inserted = 0;
            int total = items.Count;
            // Copies one item per call. It passes a 1-based position and the total count, for
            // example 1 of 5 and then 2 of 5, and appends any messages to the shared log.
            foreach (VSendSupplierOrderDetails curItem in items) {
                inserted++;
                SendSuppOrderManager.BatchCopyForEachWriteSupplier(curItem, inserted, total, log, supplierId);
                // Stops the loop if the form was closed while the copy was running.
                if (this.IsDisposed) break; //提前退出了软件，停止执行
            }
            // The current master row is refreshed only when the copy wrote something to the log.
            if (log.Length > 0) this.orderMaterBindingSource.ResetCurrentItem();//刷新
            FormHelper.EndLongTime();//关闭取消按钮
        }
        #endregion
    }
}
