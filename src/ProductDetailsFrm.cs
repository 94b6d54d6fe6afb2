/*
 * Shows the details of one product, looked up by the serial number and object type given to the
 * constructor; every query on the form is keyed by those two values. LoadData fetches the order
 * record, fills the summary grid and header boxes, then loads the customer tab. Other tabs load
 * lazily: each page's Tag is set to "1" once the page has loaded, so switching back to it does not
 * query again. Focusing a shipping row loads its tracking detail, and the modify button opens an
 * edit dialog whose DataChanged event is routed to RefreshData.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTab;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

using ZalbeRio.BLL;
using ZalbeRio.DevControlEx;
using ZalbeRio.Common;
using ZalbeRio.Data;

namespace RaldeRel
{
    public partial class ProductDetailsFrm : BaseListFrm
    {
        /// <summary>
        /// Record found by LoadData, or null when no record matches. It is also what the edit
        /// dialog receives.
        /// </summary>
        private VCustomerReturnOrderList OrderItem;
        /// <summary>
        /// Chooses both the fee grid layout and which fee records are queried on the payment tab.
        /// </summary>
        private ObjectType ObjType;
        /// <summary>
        /// Key for every lookup on the form. It is set once in the constructor.
        /// </summary>
        private string SerialNumber;
        private System.ComponentModel.IContainer components;
        private SplitContainerControl splitContainerControl1;
        private GroupControl gpInfo;
        private TextEdit txtStateName;
        private LabelControl lblStateName;
        private TextEdit txtTitle;
        private LabelControl lblTitle;
        private XtraTabControl tcMain;
        private XtraTabPage tpSupplier;
        private XtraTabPage tpPayment;
        private XtraTabPage tpShipping;
        private PanelControl pnlTop;
        private GridControl gcPayment;
        private GridView dgvPayment;
        private GridControl gcShipping;
        private GridView dgvShipping;
        private XtraTabPage tpCustomer;
        private XtraTabPage tpRepairLog;
        private TextEdit txtCustomerAddress;
        private TextEdit txtCustomerWebNo;
        private LabelControl labelControl5;
        private TextEdit txtCustomer;
        private TextEdit txtCustomerTel;
        private LabelControl labelControl4;
        private TextEdit txtCustomerUser;
        private LabelControl labelControl3;
        private LabelControl labelControl2;
        private LabelControl labelControl1;
        private TextEdit txtSupplier;
        private TextEdit txtSupplierAddress;
        private LabelControl labelControl6;
        private TextEdit txtSupplierTel;
        private TextEdit txtSupplierUser;
        private LabelControl labelControl8;
        private LabelControl labelControl9;
        private LabelControl labelControl10;
        private GroupControl gpShippingState;
        private GridControl gcShipDetail;
        private GridView dgvShipDetail;
        private GridColumn Ftime;
        private GridColumn Fcontext;
        private RepositoryItemMemoEdit repositoryItemMemoEdit1;
        private GridControl gcRepairLog;
        private GridView dgvRepairLog;
        private GridView gridView1;
        private GridControl gc;
        private GridView dgv;
        private GridColumn gridColumn1;
        private GridColumn gridColumn2;
        private RepositoryItemMemoEdit repositoryItemMemoEdit2;
        private XtraTabPage tpProblems;
        private GroupControl groupControl1;
        private ComboBoxEdit cboProductStreamName;
        private LabelControl lblProductStreamName;
        private GridControl gcProblems;
        private GridView dgvProblems;
        private GridColumn CreatedDt;
        private RepositoryItemDateEdit repositoryItemDateEdit1;
        private GridColumn TestContent;
        private RepositoryItemMemoEdit repositoryItemMemoEdit3;
        private GridColumn ReasonContent;
        private RepositoryItemMemoEdit repositoryItemMemoEdit4;
        private GridColumn ResolventContent;
        private RepositoryItemMemoEdit repositoryItemMemoEdit5;
        private GridColumn FeeMoney;
        private GridColumn CreatedUser;
        private GridColumn ProductStreamName;
        private TextEdit txtFeeTotal;
        private LabelControl lblFeeTotal;
        private SimpleButton btnModify;

        /// <summary>
        /// 查看商品详情
        /// </summary>
        /// <param name="serialNumber">商品序列号</param>
        /// <param name="objectType">从客户还是厂商的单据打开（收费单按它显示）</param>
        public ProductDetailsFrm(string serialNumber, ObjectType objectType)
        {
            SerialNumber = serialNumber;
            ObjType = objectType;
            InitializeComponent();
        }

        private void ProductDetailsFrm_Load(object sender, EventArgs e)
        {
            SetFromInfo(this, "产品详情", Properties.Resources.Product_detail32x32);
        }

        /// <summary>
        /// Builds the summary from the one record returned for the serial number. Only the customer
        /// tab is filled here; the other tabs wait until they are selected.
        /// </summary>
        protected override void LoadData()
        {
            OrderItem = CustomerReturnOrderManager.GetList(SerialNumber);
            if (OrderItem != null)
            {
                // Each row is a caption and value pair for the two-column grid. The title row
                // shows ProductGuid, the same value placed in txtTitle. In the date pattern the
                // backslash-escaped characters are literal text, M and d have no leading zero, and
                // HH is a 24-hour clock.
                List<ListTitleValue> datas = new List<ListTitleValue>
                { 
                    new ListTitleValue("序列号", OrderItem.SerialNumber),
                    new ListTitleValue("标题", OrderItem.ProductGuid),
                    new ListTitleValue("状态", OrderItem.StateName),
                    new ListTitleValue("产品品名", OrderItem.ProductName),
                    new ListTitleValue("规格", OrderItem.ModelName),
                    new ListTitleValue("现场负责人", OrderItem.CustomerUser),
                    new ListTitleValue("发运单位", OrderItem.ShippingCompanyName),
                    new ListTitleValue("建立时间", OrderItem.CreatedDt.ToString(@"yyyy\年M\月d\日 HH:mm:ss")),
                    new ListTitleValue("建立人", OrderItem.CreatedUser),
                    new ListTitleValue("最后修改时间", OrderItem.UpdatedDt.ToString(@"yyyy\年M\月d\日 HH:mm:ss")),
                    new ListTitleValue("最终修改人",OrderItem.UpdatedUser),
                    new ListTitleValue("备注",OrderItem.Remark)
                };
                DevControlEx.SetGridDataSource(gc, datas);
                DevControlEx.SetTextValue(txtStateName, OrderItem.StateName);
                DevControlEx.SetTextValue(txtTitle, OrderItem.ProductGuid);
                // Called directly rather than through tab selection, so the customer page is
                // marked loaded even if another page is showing.
                LoadCurrentTab(tpCustomer);
            }
            else
            {
                // With no record, none of the grids or text boxes are filled and OrderItem stays
                // null.
                XtraMessageBox.Show("未找到该产品信息");
            }
        }
        /// <summary>
        /// Each first visit to a page runs its loader. Later visits return early because of the
        /// page Tag check.
        /// </summary>
        private void tcMain_SelectedPageChanged(object sender, TabPageChangedEventArgs e)
        {
            LoadCurrentTab(e.Page);
        }

        /// <summary>
        /// Skips the work when the same serial number is requested again. The key joins the serial
        /// number and the tab control name, for example "SN1|tcMain", and is compared with the key
        /// kept in tcMain.Tag. A new key clears every page's loaded flag and reloads only the
        /// selected page.
        /// </summary>
        public void LoadProductDetails(string serialNumber)
        {
            string key = string.Format("{0}|{1}", serialNumber, tcMain.Name);
            if (key == Convert.ToString(tcMain.Tag))
            {
                return;
            }
            tcMain.Tag = key;
            foreach(XtraTabPage item in tcMain.TabPages)
            {
                // The int 0 converts to "0", which is not "1", so LoadCurrentTab will load each
                // page again.
                item.Tag = 0;
            }
            // The loaders below query with the SerialNumber field, not with this Tag.
            txtTitle.Tag = serialNumber;
            XtraTabPage page = tcMain.SelectedTabPage;
            LoadCurrentTab(page);
        }
        /// <summary>
        /// Dispatches on the page Name. The page is marked "1" before its loader runs, so a loader
        /// that throws still leaves the page marked, and it is not retried until the flags are
        /// reset. A page with an unlisted name is marked but loads nothing.
        /// </summary>
        private void LoadCurrentTab(XtraTabPage page)
        {
            if (Convert.ToString(page.Tag) == "1")
            {
                return;
            }
            page.Tag = "1";
            string tag = page.Name;
            switch (tag)
            {
                case "tpCustomer":
                    LoadCustomerDetails();
                    break;
                case "tpSupplier":
                    LoadSupplierDetails();
                    break;
                case "tpPayment":
                    LoadPaymentDetails();
                    break;
                case "tpShipping":
                    LoadShipDetails();
                    break;
                case "tpRepairLog":
                    LoadProductLogDetails();
                    break;
                case "tpProblems":
                    LoadProblemsDetails();
                    break;
            }
        }
        private void LoadPaymentDetails()
        {
            // Any object type other than Customer gets the supplier fee layout.
            if (ObjType == ObjectType.Customer)
            {
                InitGridView(dgvPayment, ModuleID.CustomerOrderFeeList, true, true);
            }
            else
            {
                InitGridView(dgvPayment, ModuleID.SupplierOrderFeeList, true, true);
            }
            var datalist = ProductFeeManager.GetList(ObjType, SerialNumber);
            DevControlEx.SetGridDataSource(gcPayment, datalist);
            DevControlEx.InitFooterSummary(gcPayment);
        }

        private void LoadProblemsDetails()
        {
            // Reads the selected combo value as an int, with 0 as the fallback.
            int? id = ComboBoxEditHelper.GetValueToInt(cboProductStreamName, 0);

            // The number is turned into its decimal string, and Enum.Parse maps that string to the
            // RepairState member with that value. For example, 2 becomes "2", which becomes the
            // member whose value is 2.
            RepairState state = (RepairState)Enum.Parse(typeof(RepairState), Convert.ToString(id));
            var datalist = TestProductManager.GetList(SerialNumber,state);
            DevControlEx.SetGridDataSource(gcProblems, datalist);
            DevControlEx.InitFooterSummary(gcProblems);
            // Sums the FeeMoney values read back from the bound view and shows the total as text.
            // An empty list gives 0.
            DevControlEx.SetTextValue(txtFeeTotal, Convert.ToString(GridViewHelper.GetDecimalList(dgvProblems, "FeeMoney").Sum()));
        }

        private void LoadProductLogDetails()
        {
            InitGridView(dgvRepairLog, ModuleID.RepairLog, true, true);
            var datalist = RepairLogManager.GetList(SerialNumber);
            DevControlEx.SetGridDataSource(gcRepairLog, datalist);
            DevControlEx.InitFooterSummary(gcRepairLog);
        }

        private void LoadCustomerDetails()
        {
            // When no record is found, every customer box is cleared, but txtCustomer.Tag keeps
            // whatever id it held before.
            var my = CustomerReturnOrderManager.GetItem(SerialNumber);
            if (my != null)
            {
                txtCustomer.Tag = my.CustomerId;
            }
            DevControlEx.SetTextValue(txtCustomerUser, my != null ? my.CustomerUser : string.Empty);
            DevControlEx.SetTextValue(txtCustomer, my != null ? my.CustomerName : string.Empty);
            DevControlEx.SetTextValue(txtCustomerTel, my != null ? my.CustomerMobile : string.Empty);
            DevControlEx.SetTextValue(txtCustomerWebNo, my != null ? my.CustomerWebNo : string.Empty);
            DevControlEx.SetTextValue(txtCustomerAddress, my != null ? my.CustomerAddress : string.Empty);
        }
        private void LoadSupplierDetails()
        {
            // Same pattern as the customer tab. A missing record clears the text boxes but leaves
            // txtSupplier.Tag unchanged.
            var my = SendSuppOrderManager.GetList(SerialNumber);
            if (my != null)
            {
                txtSupplier.Tag = my.SupplierId;
            }
            DevControlEx.SetTextValue(txtSupplier, my != null ? my.SupplierName : string.Empty);
            DevControlEx.SetTextValue(txtSupplierUser, my != null ? my.SupplierUser : string.Empty);
            DevControlEx.SetTextValue(txtSupplierTel, my != null ? my.SupplierMobile : string.Empty);
            DevControlEx.SetTextValue(txtSupplierAddress, my != null ? my.SupplierAddress : string.Empty);
        }
        private void LoadShipDetails()
        {
            InitGridView(dgvShipping, ModuleID.OrderShipList, true, true);
            var datalist = ShippingOrderManager.GetList(SerialNumber);
            DevControlEx.SetGridDataSource(gcShipping, datalist);
            DevControlEx.InitFooterSummary(gcShipping);
        }
        /// <summary>
        /// Loads the tracking detail for the focused shipping row into the detail grid. The group
        /// caption shows the returned message, green when Code is 1 and red otherwise. An
        /// exception's message is shown in red instead.
        /// </summary>
        private void dgvShip_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            try
            {
                var info = GetKDData(gcShipping, dgvShipping, gcShipDetail, dgvShipDetail, false);
                if (info.Code == 1)
                {
                    gpShippingState.ForeColor = Color.Green;
                }
                else
                    gpShippingState.ForeColor = Color.Red;
                DevControlEx.SetTextValue(gpShippingState, info.Message);
            }
            catch (Exception ex)
            {
                DevControlEx.SetTextValue(gpShippingState, ex.Message);
                gpShippingState.ForeColor = Color.Red;
            }
            // Runs after the try block, so the order state is refreshed whether or not the detail
            // lookup succeeded.
            LoadShippingOrderState(dgvShipping, gcShipDetail, false);
        }
        /// <summary>
        /// Queries again with the newly chosen state. This bypasses the page Tag flag, so each
        /// change reloads the problems grid and the fee total.
        /// </summary>
        private void cboProductStreamName_SelectedIndexChanged(object sender, EventArgs e)
        {
            LoadProblemsDetails();
        }

        /// <summary>
        /// Opens the editor modally on the loaded record. Its DataChanged event is wired to
        /// RefreshData, so saved edits flow back to this form.
        /// </summary>
        private void btnModify_Click(object sender, EventArgs e)
        {
            ProductInfoEditFrm frm = new ProductInfoEditFrm(OrderItem);
            frm.DataChanged += new DataChangedEventHandler(RefreshData);
            frm.ShowDialog(this);
        }

    }
}
