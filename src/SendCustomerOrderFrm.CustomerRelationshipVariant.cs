/*
 * Loads the customer lookup used in the order grid, choosing the list by the user's customer type
 * and leaving out the user's own customer. It then hides toolbar buttons or locks grid editing
 * from branch and tenant settings, refreshes the grid and calls
 * denit_CustomerData_CollectionChanged with null arguments. RefreshBom reruns the detail selection
 * handler only when a detail row matches the given product.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraPrinting;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using DevExpress.Data;
using DevExpress.XtraEditors.Repository;
using System.Data.SqlClient;
using ZalbeRio.Common;
using ZalbeRio.BLL;
using DevExpress.Utils;
using ZalbeRio;
using DevExpress.XtraEditors;
using System.IO.Compression;

namespace RaldeRel
{
    public partial class SendCustomerOrderFrm : BaseOrderFrm
    {
        protected override void combodataBinding()
        {
            try
            {
                List<MyListItem> result = new List<MyListItem>();
                // Type 0 loads the full list, types 1 to 3 load this branch's customers for one
                // relationship type, and 4 loads GetHeadPhotoList; any other value leaves the list
                // empty, so the lookup gets no rows.
                switch (UserInfo.CustomerType)
                {
                    case 0: result = VCustomer.GetCustomerList(); break;
                    case 1: result = VCustomer.GetCustomerList(UserInfo.BranchID, VCustomer.CustomerRelationshipType.投放); break;
                    case 2: result = VCustomer.GetCustomerList(UserInfo.BranchID, VCustomer.CustomerRelationshipType.生产方); break;
                    case 3: result = VCustomer.GetCustomerList(UserInfo.BranchID, VCustomer.CustomerRelationshipType.加工方); break;
                    case 4: result = VCustomer.GetHeadPhotoList(); break;
                    default: break;
                }
                // With CustomerID 7 only the item with Value 7 is dropped; an item with Value 0 is
                // always kept. The id and name property names must match ValueMember and
                // DisplayMember below.
                var result2 = from p in result
                              where p.Value != UserInfo.CustomerID || p.Value == 0
                              select new
                              {
                                  id = p.Value,
                                  name = p.Name
                              };
                repositoryItemGridLookUpEdit1.DataSource = result2;
                repositoryItemGridLookUpEdit1.ValueMember = "id";
                repositoryItemGridLookUpEdit1.DisplayMember = "name";
                VCustomer Customer = new VCustomer(this.UserInfo.TenantID);
                // With branch 0 the customer is reloaded by this.TenantID, and the grid becomes
                // read-only when InspectLevel equals that literal; other branches hide buttons
                // instead.
                if (UserInfo.BranchID == 0)
                {
                    Customer = new VCustomer(this.TenantID);
                    if (Customer.InspectLevel == "批") this.gridView1.OptionsBehavior.Editable = false;
                }
                else
                {
                    if (UserInfo.CustomerType == 2)
                        this.toolStripButton11.Visible = false;
                    this.toolStripButton_本方未发货.Visible = false;
                    this.toolStripButton3.Visible = false;
                }
                ZalbeRio.BLL.Branch bb = new ZalbeRio.BLL.Branch(UserInfo.BranchID);
                if (bb.BranchType == Branch.BranchTypeEnum.连接到直销公司)
                {
                    this.btn_OpenTemplate.Visible = false;
                }
                // Redraws rows and the open editor so the new lookup source shows at once.
                gridView1.RefreshData();
                gridView1.RefreshEditor(true);
                denit_CustomerData_CollectionChanged(null, null);
            }
            catch (Exception ex)
            {
                log.Info(ex);
                MessageBox.Show(this, ex.Message, "错误提示");
            }
        }

        internal void RefreshBom(int Productid)
        {
            // ProductGuid is compared with the product id's string form.
            if (orderDetailList.Any(p => ZalbeRio.Common.Tools.IsEquals(p.ProductGuid, Productid.ToString())))
            {
                gvDetailItem_SelectionChanged(null, null);
            }
        }
    }
}
