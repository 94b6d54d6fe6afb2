/*
 * Fills a product-detail form from up to three orders held in CustomerOrder, SupplierOrder and
 * PopularGoodsOrder: a customer return order, a supplier order and a goods purchase order.
 * LoadData moves the tab of each supplied order to the front and numbers the tabs through their
 * Tag values. TabControlOrder_SelectedPageChanged later switches on those numbers to decide which
 * order to reload. The Load handler queries each supplied order's rows by OrderGuid, binds them to
 * that order's grid and fills the read-only party text boxes. BindData sends a supplier or shop
 * row to the supplier or purchaser boxes according to its ProductState, and double-clicking a grid
 * row rebinds from the focused row. Each handler shows a wait cursor and restores it in finally;
 * exceptions go to a message box, and a failure during load also closes the form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using ZalbeRio.BLL;
using ZalbeRio.Common;
using ZalbeRio.DevControlEx;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid;
using DevExpress.XtraTab;

namespace RaldeRel
{
    public partial class ProductDetailsFrm : BaseListFrm
    {
        protected override void LoadData()
        {
            // With no order supplied, the tabs keep their designer order and get the default Tag
            // numbers 1, 2 and 3.
            if (CustomerOrder == null && SupplierOrder == null && PopularGoodsOrder == null)
            {
                this.TabControlOrder.TabPages[0].Tag = 1;
                this.TabControlOrder.TabPages[1].Tag = 2;
                this.TabControlOrder.TabPages[2].Tag = 3;
                return;
            }
            // The three blocks run in a fixed order and each one reinserts its page at index 0, so
            // the last supplied order ends up first. For example, with CustomerOrder and
            // SupplierOrder both set, the supplier tab ends at index 0 with Tag 1, and the
            // customer tab is at index 1 with Tag 2.
            if (CustomerOrder != null)
            {
                this.TabControlOrder.SelectedTabPageIndex = 0;
                int i = 0;
                // The loop finds the page's current position, so RemoveAt followed by Insert moves
                // the page instead of adding it a second time.
                foreach (var page in this.TabControlOrder.TabPages)
                {
                    if (Equals(page, TabPageCustomerOrder))
                    {
                        this.TabControlOrder.TabPages.RemoveAt(i);
                        break;
                    } 
                    i++;
                }
                this.TabControlOrder.TabPages.Insert(0, TabPageCustomerOrder);
                TabPageCustomerOrder.Tag = 1;
                TabPageSupplierOrder.Tag = 2;
                TabPagePopularGoodsOrder.Tag = 3;
                Locker.TabIndex = TabPageCustomerOrder.TabIndex;
                TabPageCustomerOrder.Text = LanguageClass.GetWord("CustomerOrder");
            }
            // This block overwrites every Tag set by the customer block, so only the last block
            // that runs decides the final numbering.
            if (SupplierOrder != null)
            {
                this.TabControlOrder.SelectedTabPageIndex = 0;
                int i = 0;
                foreach (var page in this.TabControlOrder.TabPages)
                {
                    if (Equals(page, TabPageSupplierOrder))
                    {
                        this.TabControlOrder.TabPages.RemoveAt(i);
                        break;
                    }
                    i++;
                }
                this.TabControlOrder.TabPages.Insert(0, TabPageSupplierOrder);
                TabPageCustomerOrder.Tag = 2;
                TabPageSupplierOrder.Tag = 1;
                TabPagePopularGoodsOrder.Tag = 3;
                Locker.TabIndex = TabPageSupplierOrder.TabIndex;
                TabPageSupplierOrder.Text = LanguageClass.GetWord("SupplierOrder");
            }
            if (PopularGoodsOrder != null)
            {
                this.TabControlOrder.SelectedTabPageIndex = 0;
                int i = 0;
                foreach (var page in this.TabControlOrder.TabPages)
                {
                    if (Equals(page, TabPagePopularGoodsOrder))
                    {
                        this.TabControlOrder.TabPages.RemoveAt(i);
                        break;
                    }
                    i++;
                }
                this.TabControlOrder.TabPages.Insert(0, TabPagePopularGoodsOrder);
                TabPageCustomerOrder.Tag = 2;
                TabPageSupplierOrder.Tag = 3;
                TabPagePopularGoodsOrder.Tag = 1;
                Locker.TabIndex = TabPagePopularGoodsOrder.TabIndex;
                TabPagePopularGoodsOrder.Text = LanguageClass.GetWord("PopularGoodsOrder");
            }

        }
        public ProductDetailsFrm()
        {
            InitializeComponent();
            CImageList = ResImage.Product32;
        }

        /// <summary>
        /// Makes a value fit inside the single-quoted OrderGuid filter: null becomes an empty
        /// string, and each apostrophe is doubled, so O'Neil becomes O''Neil.
        /// </summary>
        private static string SqlText(object value)
        {
            return value == null ? string.Empty : value.ToString().Replace("'", "''");
        }

        private void ProductDetailsFrm_Load(object sender, EventArgs e)
        {
            try
            {
                // Each supplied order is loaded on its own, so a form can show one, two or all
                // three grids filled.
                this.Cursor = Cursors.WaitCursor;
                //客户返修单
                if (CustomerOrder != null)
                {
                    TabControlHelper.SetReadonly(this.TabPageCustomerOrder, true);
                    // Only the first row whose ProductGuid matches the form's product supplies the
                    // customer header fields. The header is looked up by that row's serial number,
                    // and the grid still gets the whole list.
                    var arr = CustomerReturnOrderManager.GetList(string.Format("OrderGuid='{0}'", SqlText(CustomerOrder.OrderGuid)));
                    // The data source is cleared before the header loop and the full array is set
                    // after it, so the grid shows nothing while the text boxes are being filled.
                    GridControlCustomerOrder.DataSource = null;
                    if (arr != null)
                    {
                        foreach (var item in arr)
                        {
                            if (!item.ProductGuid.Equals(CustomerOrder.ProductGuid)) continue;
                            var crd = CustomerReturnOrderManager.GetOrderHeaderBySerialNumber(item.ProductSerialNumber);
                            this.txt_客方_CustomerClient.Text = crd.CustomerId + "/" + crd.CustomerName;
                            this.txt_客方_CustomerUser.Text = crd.CustomerUser;
                            this.txt_客方_CustomerMobile.Text = crd.CustomerMobile;
                            this.txt_客方_CustomerAddress.Text = crd.CustomerAddress;
                            this.txt_客方_CustomerWebNo.Text = crd.CustomerWebNo;
                            break;
                        }
                    }
                    GridControlCustomerOrder.DataSource = arr;
                }
                //供销商维修单
                if (SupplierOrder != null)
                {
                    // The supplier and shop pages are passed false here, while the customer page
                    // above is passed true.
                    TabControlHelper.SetReadonly(this.TabPageSupplierOrder, false);
                    var arr = SendSuppOrderManager.GetList(string.Format("OrderGuid='{0}'", SqlText(SupplierOrder.OrderGuid)));
                    this.GridControlSupplierOrder.DataSource = arr;
                    // Only the first returned row is bound to the text boxes; an empty or null
                    // result leaves them unchanged.
                    if (arr != null && arr.Length > 0)
                    {
                        BindData(arr[0]);
                    }
                }
                //商品订购单
                if (PopularGoodsOrder != null)
                {
                    TabControlHelper.SetReadonly(this.TabPagePopularGoodsOrder, false);
                    var arr = ShopOrderManager.GetList(string.Format("OrderGuid='{0}'", SqlText(PopularGoodsOrder.OrderGuid)));
                    GridControlShopOrder.DataSource = arr;
                    if (arr != null && arr.Length > 0)
                    {
                        BindData(arr[0]);
                    }
                }
                // A Code of 0 shows the message in black, and any other code shows it in red.
                if (ReturnInfo.Code == 0)
                {
                    this.Locker.ForeColor = Color.Black;
                }
                else
                {
                    this.Locker.ForeColor = Color.Red;
                }
                this.Locker.Text = ReturnInfo.Message;
            }
            catch (Exception ex)
            {
                // Any failure while loading reports the message and closes the form rather than
                // leaving it partly filled.
                MsgBox(ex.Message);
                Close();
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// This is the shared DoubleClick handler for all three banded grid views.
        /// </summary>
        private void AdvBandedGridView_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                // An early return still passes through finally, so the cursor is always restored.
                if (this.TabControlOrder.SelectedTabPage == null) return;
                // On the customer tab FocusOrderRow yields null, so BindData returns without
                // changing anything.
                BindData(FocusOrderRow);
            }
            catch (Exception ex)
            {
                MsgBox(ex.Message);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }
        /// <summary>
        /// Returns the focused row of the shop grid or the supplier grid, depending on which of
        /// those two tabs is selected, and null for any other tab. The focused row is cast to
        /// VSendSupplierOrderList, so a row of another type throws InvalidCastException, which the
        /// calling handler catches and shows.
        /// </summary>
        private VSendSupplierOrderList FocusOrderRow
        {
            get
            {
                VSendSupplierOrderList model = null;
                if (Equals(this.TabControlOrder.SelectedTabPage, TabPageSupplierOrder)
                    || Equals(this.TabControlOrder.SelectedTabPage, TabPagePopularGoodsOrder))
                {
                    var view = Equals(this.TabControlOrder.SelectedTabPage, TabPagePopularGoodsOrder)
                        ? this.BandedGridViewShopOrder
                        : this.BandedGridViewSupplierOrder;
                    var index = view.FocusedRowHandle;
                    view.FocusedRowHandle = index;
                    model = (VSendSupplierOrderList)view.GetFocusedRow();
                }
                return model;
            }
        }

        /// <summary>
        /// Chooses which text boxes to fill from the row's ProductState. ProductStateEnum.物流仓库 and
        /// any state not listed leave the form unchanged.
        /// </summary>
        public void BindData(VSendSupplierOrderList model)
        {
            if (model == null) return;
            switch (model.ProductState)
            {
                case ProductStateEnum.物流仓库 :
                    break;
                case ProductStateEnum.供销商仓库:
                case ProductStateEnum.供销商处理已完成:
                case ProductStateEnum.供销商处理中:
                Bind供销商发出订单_供方(model);
                    break;
                case ProductStateEnum.售后TL仓库出库至供销商:
                case ProductStateEnum.商品订购:
                    Bind商品订购单_采购商(model);
                    break;
            }
        }

        /// <summary>
        /// Fills the four supplier boxes, joining id and name with a slash; for example, id 12 and
        /// name X show as 12/X.
        /// </summary>
        private void Bind供销商发出订单_供方(VSendSupplierOrderList model)
        {
            this.txt_供方_SupplierClient.Text = model.SupplierId + "/" + model.SupplierName;
            this.txt_供方_SupplierUser.Text = model.SupplierUser;
            this.txt_供方_SupplierMobile.Text = model.SupplierMobile;
            this.txt_供方_SupplierAddress.Text = model.SupplierAddress;
        }

        /// <summary>
        /// Reloads the shop grid with every row sharing this model's OrderGuid, replacing its
        /// current data source, and then fills the purchaser boxes.
        /// </summary>
        private void Bind商品订购单_采购商(VSendSupplierOrderList model)
        {
            this.GridControlShopOrder.DataSource = ShopOrderManager.GetList(string.Format("OrderGuid='{0}'", SqlText(model.OrderGuid)));
            this.txt_采方_CustomerId.Text = model.CustomerId + "/" + model.CustomerName;
            this.txt_采方_CustomerUser.Text = model.CustomerUser;
            this.txt_采方_CustomerMobile.Text = model.CustomerMobile;
            this.txt_采方_CustomerAddress.Text = model.CustomerAddress;
        }

        private void TabControlOrder_SelectedPageChanged(object sender, TabPageChangedEventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                if (e.Page == null) return;
                // Only the supplier and shop pages are handled, matched by Name. Within them, the
                // branch is chosen by the Tag number LoadData assigned and not by the page itself,
                // so a page tagged 1 does nothing.
                if (e.Page.Name == this.TabPageSupplierOrder.Name || e.Page.Name == this.TabPagePopularGoodsOrder.Name)
                {
                    switch (Tools.ObjToInt(e.Page.Tag))
                    {
                        case 2:
                            {
                                if (SupplierOrder != null)
                                {
                                    var arr = SendSuppOrderManager.GetList(string.Format("OrderGuid='{0}'", SqlText(SupplierOrder.OrderGuid)));
                                    if (arr != null && arr.Length > 0)
                                    {
                                        // The freshly fetched array is used only for BindData; the
                                        // grid just redraws the data source it already holds.
                                        this.GridControlSupplierOrder.RefreshDataSource();
                                        BindData(arr[0]);
                                    }
                                }
                            }
                            break;
                        case 3:
                            {
                                if (PopularGoodsOrder != null)
                                {
                                    var arr = ShopOrderManager.GetList(string.Format("OrderGuid='{0}'", SqlText(PopularGoodsOrder.OrderGuid)));
                                    if (arr != null && arr.Length > 0)
                                    {
                                        GridControlShopOrder.RefreshDataSource();
                                        BindData(arr[0]);
                                    }
                                }
                            }
                            break;
                    }

                }
            }
            catch (Exception ex)
            {
                MsgBox(ex.Message);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

    }
}
