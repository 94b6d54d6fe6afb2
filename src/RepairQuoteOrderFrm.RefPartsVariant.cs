/*
 * Part of a repair quote order form that plugs into a base order form through overrides, copying
 * header values between the form's controls and a VRepairQuoteOrderHeader held in DataObject. When
 * an order is edited, FillDataOrderForEdit fills that header from a VFullOrderList record.
 * GetOrderItemDataSource then uses the OrderId it set to load the parts and labour rows, and
 * SetDetailHideProperties copies order and warehouse fields from the same header into each new
 * row. The header must therefore be filled before detail rows are loaded or added. A quick-add
 * dialog raises DataChanged, which reloads the grid from the view and recomputes totals. Every
 * override casts DataObject to VRepairQuoteOrderHeader, so the form depends on that being the
 * bound type.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Data.Objects;
using ZalbeRio.BLL;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid;
using ZalbeRio.DevControlEx;
using grproLib;


namespace RaldeRel
{
    /// <summary>
    /// 维修报价单
    /// </summary>
    public partial class RepairQuoteOrderFrm : BaseOrderFrm
    {

        /// <summary>
        /// 设置订单隐藏列信息(对象属性赋值)
        /// </summary>
        protected override void SetHeaderHideProperties()
        {
            (DataObject as VRepairQuoteOrderHeader).WarehouseId = Convert.ToInt32(baceWareHouseEdit_Warehouse.ValueMember);//baceWareHouseEdit_Warehouse是基类里的仓库控件 (WarehouseId)
            (DataObject as VRepairQuoteOrderHeader).WarehouseName = baceWareHouseEdit_Warehouse.Text;//baceWareHouseEdit_Warehouse是基类里的仓库控件(WarehouseName)
            (DataObject as VRepairQuoteOrderHeader).OrderUser = oprateUserEdit_RequestUser.Text;					 //(OrderUser)
            (DataObject as VRepairQuoteOrderHeader).OrderDt = dateEdit_RequestDt.DateTime;					//维修日期(OrderDt)
            (DataObject as VRepairQuoteOrderHeader).Remark = TextEdit_Remark.Text;//备注					
            (DataObject as VRepairQuoteOrderHeader).ProductGuid = ProductGuid;
            (DataObject as VRepairQuoteOrderHeader).ProductName = ProductName;

            (DataObject as VRepairQuoteOrderHeader).ProductProblems = Pp_Text.Text;	//故障类型
            (DataObject as VRepairQuoteOrderHeader).TestContent = textEdit_uTestResults.Text;		        //检程描述

            //添加处理方案
            (DataObject as VRepairQuoteOrderHeader).ResolventContent = textEdit_ResolventContent.Text;		        //处理方案

            (DataObject as VRepairQuoteOrderHeader).DetailRemark =gridView_refPart.GetRowCellDisplayText(gridControl_refPart.MainView.FocusedRowHandle, DetailRemark);							//单身备注
            (DataObject as VRepairQuoteOrderHeader).SerialNumber = textEdit_SerialNo.Text;					 //序列号 (SerialNumber)
            (DataObject as VRepairQuoteOrderHeader).NextStateId = 1;															  //单据状态Id
        }

        /// <summary>
        /// 订单单头信息赋值后(属性对象的属性值赋值到控件)
        /// </summary>
        protected override void AfterSetHeaderShowControls()
        {
            // The caption shows the order code only once the header has a non-zero OrderId; for a
            // new order with OrderId 0 nothing is appended to "单据信息".
            textEdit_duty.Text = string.Format("单据信息{0}",
                (DataObject as VRepairQuoteOrderHeader).OrderId == 0 ? "" : (DataObject as VRepairQuoteOrderHeader).OrderCode.ToString());
            // The caption is set before the base step runs, so anything the base does afterwards
            // sees the updated text.
            base.AfterSetHeaderShowControls();
        }
        /// <summary>
        /// 显示单头信息各个控件后
        /// </summary>
        protected override void AfterShowHeaderShowControls()
        {
            base.AfterShowHeaderShowControls();
        }



        /// <summary>
        /// 输入故障类型
        /// </summary>
        private void OnKnowledgeEditorClick(object sender, EventArgs e)
        {
            this.InputProblemTypes();
        }

        ///输入处理方案
        private void OnResolventEditorClick(object sender, EventArgs e)
        {
            this.InputResolventContent();
        }




        private void InputResolventContent()
        {
            this.Focus();
        }

        private void OnQuickAddClick(object sender, EventArgs e)
        {
            this.QuickAdd();
        }


        /// <summary>
        /// 快速添加 零件及工时
        /// </summary>
        private void QuickAdd()
        {
            // The dialog receives the current product, problem, remark and test text so it starts
            // from what is already typed on this form.
            AddQuoteItemFrm frm = new AddQuoteItemFrm();
         
            frm.ProductName = ProductName;
            frm.ProductGuid = ProductGuid;
            frm.Problem = Pp_Text.Text;
            frm.Remark = TextEdit_Remark.Text;
            // The handler is attached before ShowDialog because ShowDialog blocks until the dialog
            // closes; any DataChanged raised while it is open reaches OnRefPartDataChanged and
            // refreshes this grid.
            frm.DataChanged += new DataQuoteChangedEventHandler(OnRefPartDataChanged);
            frm.TestContent = textEdit_uTestResults.Text;
            frm.ShowDialog();
        }

        /// <summary>
        /// 零件工时改变
        /// </summary>
        private void OnRefPartDataChanged(object sender, EventArgs e)
        {
            // The grid is rebound to a fresh table queried by the header's current OrderId, so
            // rows saved by the dialog appear; with OrderId 0 the query looks for items with
            // OrderId 0.
            gridControl_refPart.DataSource = this.GetOrderItemDataSource();

            gridView_refPart.RefreshData();

            // Totals are recomputed after the rebind so they are summed from the reloaded rows
            // rather than the old ones.
            this.GetTotalBaseInfo();
        }

        private void OnDeleteClick(object sender, EventArgs e)
        {
            // Only the grid's rows are removed here; no database call is made in this handler, and
            // totals are not recomputed.
            gridView_refPart.DeleteSelectedRows();
        }


        #region 界面处理(ProductIn)
        /// <summary>
        /// 订单项初始化(html转成图片,并加载到右面的PictureEditor)
        /// </summary>
        protected override void BaseOrderItem_Initialize()
        {
            //加载报表figureMessageEditor内容(right)(document1.html -> document1.jpg -> PictureEdit控件)
            base.ProductMsg_Controller("RepairQuoteOrder");

        }

        #endregion

        #region 基本方法实现(ProductIn)

        /// <summary>
        /// 编辑订单获取订单数据表(修改退货订单时)
        /// </summary>
        /// <param name="orderId">退货订单OrderId</param>
        /// <returns>数据表(将所有的订单信息组合成一个表格结构,基类订单都是小写 VFullOrderList 为只读属性表)</returns>
        protected override DataTable GetOrderDetailTable(int orderId)//根据订单OrderId查询(单身信息表存储在另外一个视图)
        {
            // Builds the detail table by hand; OrderId is added without a type, so DataTable gives
            // it the default string type like the other columns.
            DataTable dt = new DataTable();
            dt.Columns.Add("OrderId");
            dt.Columns.Add("SerialNumber", typeof(string));//序列号(typeof是运算符表示获取类型对象)
            dt.Columns.Add("ProductName", typeof(string));//产品名称
            dt.Columns.Add("ProductProblems", typeof(string));//故障类型
            dt.Columns.Add("ProductGuid", typeof(string));//产品GUID
            dt.Columns.Add("BarCode", typeof(string));//条码
            dt.Columns.Add("DetailRemark", typeof(string));//单身备注

            // Only the first matching record is used, so the table holds at most one row; when
            // nothing matches, the table is returned with its columns but no rows.
            List<VFullOrderList> list = this.Dal.FullOrderViewDal.GetList(c => c.OrderId == orderId);
            if (list != null && list.Count > 0)
            {
                VFullOrderList v = list[0];
                DataRow dr = dt.NewRow();
                dr["OrderId"] = v.OrderId;
                dr["SerialNumber"] = v.SerialNumber;
                dr["ProductName"] = v.ProductName;
                dr["ProductProblems"] = v.ProductProblems;
                dr["ProductGuid"] = v.ProductGuid;
                dr["BarCode"] = v.BarCode;
                dr["DetailRemark"] = v.DetailsRemark;
                dt.Rows.Add(dr);
            }
            return dt;
        }

        /// <summary>
        /// 编辑订单获取订单项信息(修改时)
        /// </summary>
        /// <returns>视图表 VRepairQuoteOrderItem</returns>
        protected override DataTable GetOrderItemDataSource()//根据单头的OrderId查询订单的单身表数据
        {
            // OrderId must already be on the header, for example set by FillDataOrderForEdit when
            // editing; the query returns only rows whose OrderId equals it.
            int orderId = (DataObject as VRepairQuoteOrderHeader).OrderId;

            return this.Dal.VRepairQuoteOrderItemDal.GetTable(c => c.OrderId == orderId);//Dal在BaseFrm里定义,通过表达式树查询
        }

        /// <summary>
        /// 编辑订单时（在基类实现）
        /// 查询数据库的时候获取的视图包含了所有订单信息(这里面进行分层处理好复制了)
        /// </summary>
        /// <param name="v">订单视图数据</param>
        protected override void FillDataOrderForEdit(VFullOrderList v)
        {
            (DataObject as VRepairQuoteOrderHeader).WarehouseId = int.Parse(v.WarehouseId.ToString());
            (DataObject as VRepairQuoteOrderHeader).WarehouseName = v.WarehouseName;
            (DataObject as VRepairQuoteOrderHeader).OrderUser = v.OrderUserName;
            (DataObject as VRepairQuoteOrderHeader).OrderDt = DateTime.Parse(v.OrderDt.ToString());
            (DataObject as VRepairQuoteOrderHeader).Remark = v.Remark;
            (DataObject as VRepairQuoteOrderHeader).ProductGuid = v.ProductGuid;
            (DataObject as VRepairQuoteOrderHeader).ProductName = v.ProductName;
            (DataObject as VRepairQuoteOrderHeader).ProductProblems = v.ProductProblems;
            (DataObject as VRepairQuoteOrderHeader).TestContent = v.TestResults;
            (DataObject as VRepairQuoteOrderHeader).SerialNumber = v.SerialNumber;
            (DataObject as VRepairQuoteOrderHeader).OrderId = int.Parse(v.OrderId.ToString());
            (DataObject as VRepairQuoteOrderHeader).OrderCode = v.OrderCode;  
        }

        /// <summary>
        /// 编辑订单时,如果订单状态为删除,则留下该带有删除状态的记录
        /// </summary>
        /// <param name="add">申报单编辑时,加载数据后通知状态为完成调用方法</param>
        protected override void NotifyOrderState(bool add)
        {
            // A deleted order keeps Deleted as its next state; any other order keeps the
            // NextStateId already set, such as the 1 written by SetHeaderHideProperties.
            if ((DataObject as VRepairQuoteOrderHeader).OrderState == (int)OrderState.Deleted)
                (DataObject as VRepairQuoteOrderHeader).NextStateId = (int)OrderState.Deleted;
        }

        /// <summary>
        /// 设置明细行隐藏字段
        /// </summary>
        /// <param name="add">是否新增</param>
        /// <param name="dr">单项DataRow</param>
        protected override void SetDetailHideProperties(bool add, DataRow dr)
        {
            // New rows get -1 for ids and 0m for quantities, hours and fees; the add flag is not
            // read, so added and edited rows get the same defaults. Only ProductGuid and the order
            // and warehouse fields below come from the form.
            dr["OrderItemId"] = -1;
            dr["OrderItemNo"] = 0;
            dr["ProductGuid"] = ProductGuid;
            dr["ProductId"] = -1;
            dr["ProductCode"] = null;
            dr["ProductName"] = null;
            dr["ProductModel"] = null;
            dr["UnitId"] = -1;
            dr["UnitName"] = null;
            dr["Qty"] = 0m;
            dr["Hour"] = 0m;
            dr["HourMhours"] = 0m;
            dr["RefPartFee"] = 0m;
            dr["HourFee"] = 0m;
            dr["SetFee"] = 0m;
            dr["TotalAmt"] = 0m;
            dr["TotalToMoney"] = 0m;
            // Row flags are filled from enums (IsOutInFrist.InFirst here, IsCompiled.YesCompile
            // below) rather than left empty.
            dr["IsOutInFrist"] = (int)IsOutInFrist.InFirst;
            dr["LastModifyUserId"] = -1;
            dr["LastModifyUserCode"] = null;
            dr["LastModifyUserName"] = null;
            dr["LastModifyDt"] = DateTime.Now;
            dr["DtHour"] = 0m;
            dr["IsRefPart"] = 0;
            dr["Remark"] = null;
            // These five fields are copied from the header at the moment the row is added, so a
            // row added before the header is filled takes whatever the header holds then.
            dr["OrderId"] = (DataObject as VRepairQuoteOrderHeader).OrderId;
            dr["WarehouseId"] = (DataObject as VRepairQuoteOrderHeader).WarehouseId;
            dr["WarehouseCode"] = (DataObject as VRepairQuoteOrderHeader).WarehouseCode;
            dr["WarehouseName"] = (DataObject as VRepairQuoteOrderHeader).WarehouseName;
            dr["OrderCode"] = (DataObject as VRepairQuoteOrderHeader).OrderCode;
            // OrderDt, LastModifyDt and LastSaveDt take the current time when the row is created,
            // not the header's OrderDt.
            dr["OrderDt"] = DateTime.Now;
            dr["IsCompiled"] = (int)IsCompiled.YesCompile;
            dr["OrderKind"] = 0;
            dr["OrderUserId"] = -1;
            dr["OrderUserName"] = null;
            dr["LastSaveUserId"] = -1;
            dr["LastSaveUserCode"] = null;
            dr["LastSaveUserName"] = null;
            dr["LastSaveDt"] = DateTime.Now;
            // Each row gets a newly generated Guid string, so two rows added in a row never share
            // NextGuid.
            dr["NextGuid"] = Guid.NewGuid().ToString();
            dr["NextOrderKind"] = 0;
            dr["IsPrintExpressCm"] = 0;
            dr["IsPrintExpressNo"] = 0;
            dr["BarCode"] = null;
            dr["SerialNumber"] = null;
        }





        #endregion

        #region 验证(ProductIn)

        /// <summary>
        /// 订单验证
        /// </summary>
        protected override void Save_Vaild()
        {
            // Saving is refused when VaildCount exceeds CurrentRegisterCount; for example, with a
            // count of 5 and VaildCount 6 the exception reads "...可用范围：1-5", while VaildCount 5
            // passes.
            if (LinqHelper.CurrentRegisterCount < this.VaildCount)
            {
                throw new Exception("您输入的产品数量已超出可用范围，可用范围：1-" + LinqHelper.CurrentRegisterCount.ToString());
            }
        }
        #endregion

        #region 编辑订单(ProductIn)

        /// <summary>
        /// 编辑订单前(编辑状态下加载数据后执行)
        /// </summary>
        protected override void BeforeSaveOrdering()
        {
            // SetEntityKeyIdNull runs for OrderDetails on the header before the base save
            // preparation, so the base step sees the header after this call.
            BusinessHelper.SetEntityKeyIdNull<OrderDetails>((DataObject as VRepairQuoteOrderHeader));
            base.BeforeSaveOrdering();
        }

        #endregion

        #region 基本事件处理方法

        /// <summary>
        /// 主表数据发生改变 如 Grid 单号改变
        /// </summary>
        /// <param name="e">DataEventArgs</param>
        protected virtual void OnDataChanged(DataEventArgs e)
        {
            // The null check keeps raising the event from throwing NullReferenceException when no
            // handler is attached.
            if (DataChanged != null)
            {
                DataChanged(e);
            }
        }

        #endregion


    }
}
