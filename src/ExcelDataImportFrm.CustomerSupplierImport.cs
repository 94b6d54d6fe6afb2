/*
 * Imports customer and supplier records, one grid row at a time, from spreadsheet data into the
 * business layer. Each import method reads cells by their Chinese column headers and either
 * generates the code or keeps the one in the cell. It makes a duplicate name unique, then looks up
 * each referenced category or base-info entry by its cell text and creates it when absent. It then
 * rejects post codes longer than six characters, calls the manager's Add and, on success, ticks
 * the row's Checked column. Each method returns 1 for an imported row and 0 otherwise, so a caller
 * can sum the results; progress and failures are reported through bkw_SendInfo and message boxes.
 */
namespace RaldeRel
{
    using System;
    using ZalbeRio.BLL;
    using ZalbeRio.Common;
    using ZalbeRio.Data;
    using System.Windows.Forms;
    using DevExpress.XtraEditors;

    public partial class ExcelDataImportFrm : BaseListFrm
    {
        #region 引入客户数据

        //引入客户数据
        private int ImportCustomerData(DataGridViewRow row, int rowIndex)
        {
            // returnInfo starts as success (code 1, empty message) and is overwritten by each Add
            // call below; only its Code and Message are read.
            ReturnInfo returnInfo = new ReturnInfo(1, "");

            string customerCode = row.GetStringValue("客户编号", string.Empty);
            // With chkAutoCode ticked, the cell's code is ignored and
            // CustomerManager.GetNewCode(-1) supplies one. Otherwise the cell text is kept, and an
            // existing code only triggers a progress message naming the row and code; the import
            // then goes on with that code.
            if (chkAutoCode.Checked)
            {
                customerCode = CustomerManager.GetNewCode(-1);
            }
            else if (CustomerManager.ExistsCode(-1, customerCode))
            {
                bkw_SendInfo(string.Concat(new object[] { "引入第", rowIndex, "条数据,客户编号:", customerCode, "..." }));
            }

            string customerName = row.GetStringValue("客户名称", string.Empty);
            // A name already in use gets an underscore and a six-character suffix from
            // GetRandomString. The format "{1}_{0}" puts the original name first, so "Acme"
            // becomes "Acme_" followed by the suffix.
            if (CustomerManager.ExistsName(-1, customerName))
            {
                string suffix = GetRandomString(6);
                customerName = string.Format("{1}_{0}", suffix, customerName);
            }

            string categoryCode = row.GetStringValue("类型编号", string.Empty);
            // The category is looked up by the cell text under ModuleID.CustomerCategory. If none
            // is found it is added and then read again, because Add returns only a ReturnInfo and
            // the record's CategoryId is needed for the customer. A failed Add ends the row with
            // 0.
            TBaseCategoryInfo baseCategory = (TBaseCategoryInfo)BaseCategoryInfoManager.GetCategoryInfoByName(ModuleID.CustomerCategory, categoryCode);
            if (baseCategory == null)
            {
                returnInfo = BaseCategoryInfoManager.Add(ModuleID.CustomerCategory, categoryCode, 0, true, false);
                if (returnInfo.Code != 1)
                {
                    bkw_SendInfo("创建客户类型失败!");
                    return 0;
                }
                baseCategory = (TBaseCategoryInfo)BaseCategoryInfoManager.GetCategoryInfoByName(ModuleID.CustomerCategory, categoryCode);
            }

            string sourceCode = row.GetStringValue("客户来源编号", string.Empty);
            // Same find-or-create pattern for the customer source, through BaseInfoManager, whose
            // Add takes its flags and the zero in a different order from
            // BaseCategoryInfoManager.Add.
            VBaseInfo source = (VBaseInfo)BaseInfoManager.GetBaseInfoByName(ModuleID.CustomerSource, sourceCode);
            if (source == null)
            {
                returnInfo = BaseInfoManager.Add(ModuleID.CustomerSource, sourceCode, true, false, 0);
                if (returnInfo.Code != 1)
                {
                    bkw_SendInfo("创建客户来源失败!");
                    return 0;
                }
                source = (VBaseInfo)BaseInfoManager.GetBaseInfoByName(ModuleID.CustomerSource, sourceCode);
            }

            string customerTypeCode = row.GetStringValue("客户类别编号", string.Empty);
            // Customer type follows the same find, add and re-read steps under
            // ModuleID.CustomerType.
            VBaseInfo customerType = (VBaseInfo)BaseInfoManager.GetBaseInfoByName(ModuleID.CustomerType, customerTypeCode);
            if (customerType == null)
            {
                returnInfo = BaseInfoManager.Add(ModuleID.CustomerType, customerTypeCode, true, false, 0);
                if (returnInfo.Code != 1)
                {
                    bkw_SendInfo("创建客户类别失败!");
                    return 0;
                }
                customerType = (VBaseInfo)BaseInfoManager.GetBaseInfoByName(ModuleID.CustomerType, customerTypeCode);
            }

            string customerAreaCode = row.GetStringValue("地区编号", string.Empty);
            // The area is resolved under ModuleID.CustomerArea, so customer areas form a list
            // separate from supplier areas even though both read the same column header.
            TBaseCategoryInfo customerArea = (TBaseCategoryInfo)BaseCategoryInfoManager.GetCategoryInfoByName(ModuleID.CustomerArea, customerAreaCode);
            if (customerArea == null)
            {
                returnInfo = BaseCategoryInfoManager.Add(ModuleID.CustomerArea, customerAreaCode, 0, true, false);
                if (returnInfo.Code != 1)
                {
                    bkw_SendInfo("创建地区失败!");
                    return 0;
                }
                customerArea = (TBaseCategoryInfo)BaseCategoryInfoManager.GetCategoryInfoByName(ModuleID.CustomerArea, customerAreaCode);
            }

            string linkMan = row.GetStringValue("联系人", string.Empty);
            string telephone = row.GetStringValue("电话号码", string.Empty);
            string mobile = row.GetStringValue("手机号码", string.Empty);
            string fax = row.GetStringValue("传真", string.Empty);
            string qq = row.GetStringValue("qq", string.Empty);
            string email = row.GetStringValue("Email地址", string.Empty);
            string openBank = row.GetStringValue("开户银行", string.Empty);
            string bankAccount = row.GetStringValue("银行帐号", string.Empty);
            string address = row.GetStringValue("地址", string.Empty);
            string postCode = row.GetStringValue("邮政编码", string.Empty);
            // This check runs only after all lookups, so a row rejected here may already have
            // created new categories or base-info entries. A post code of exactly six characters
            // passes; seven characters return 0.
            if (postCode.Length > 6)
            {
                bkw_SendInfo(string.Concat(new object[] { "引入第", rowIndex, "条数据,邮政编码:", postCode, "长度超过6位" }));
                return 0;
            }
            string memo = row.GetStringValue("备注", string.Empty);

            int occurs;
            try
            {
                int customerId = -1;
                Guid customerGuid = Guid.Empty;
                // Both InfoId and InfoName of the source and type are passed, along with the
                // category and area ids resolved above; the empty string literals fill positional
                // fields that this import does not read from the sheet.
                returnInfo = CustomerManager.Add(customerCode, customerName, baseCategory.CategoryId, source.InfoId, source.InfoName, customerType.InfoId, customerType.InfoName, customerArea.CategoryId, address, postCode, linkMan, mobile, telephone, fax, "", qq, "", "", email, "", memo, true, false, out customerId, out customerGuid);
                if (returnInfo.Code == 1)
                {
                    // Ticking the Checked cell marks which grid rows were imported.
                    dgv.SetRowValue(row.Index, Column.Checked, true);
                    occurs = 1;
                }
                else
                {
                    // If the user answers no, the cursor is reset to default and the progress bar
                    // hidden; the row returns 0 either way, and stopping the remaining rows is
                    // left to the caller.
                    if (!BaseFrm.MsgBox("引入第" + rowIndex + "条记录时出错，错误信息:" + returnInfo.Message + "\r\n\r\n要继续引入其它记录吗？", MsgType.Ask, null))
                    {
                        this.Cursor = Cursors.Default;
                        this.pgr.Visible = false;
                    }
                    occurs = 0;
                }
            }
            catch (Exception exception)
            {
                // Exceptions from Add get the same continue question, with exception.Message on a
                // new line.
                if (!BaseFrm.MsgBox("引入第" + rowIndex + "条记录时出错，要继续引入其它记录吗？错误信息:" + Environment.NewLine + exception.Message, MsgType.Ask, null))
                {
                    this.Cursor = Cursors.Default;
                    this.pgr.Visible = false;
                }
                occurs = 0;
            }
            // 1 only when Add reported code 1; every other path yields 0.
            return occurs;
        }
        #endregion

        #region 引入供应商数据
        //引入供应商数据
        private int ImportSupplierData(DataGridViewRow row, int rowIndex)
        {
            ReturnInfo returnInfo = new ReturnInfo(1, "");

            // Mirrors ImportCustomerData step for step, using SupplierManager and the supplier
            // modules; an existing code again only produces a progress message.
            string supplierCode = row.GetStringValue("供应商编号", string.Empty);
            if (chkAutoCode.Checked)
            {
                supplierCode = SupplierManager.GetNewCode(-1);
            }
            else if (SupplierManager.ExistsCode(-1, supplierCode))
            {
                bkw_SendInfo(string.Concat(new object[] { "引入第", rowIndex, "条数据,供应商编号:", supplierCode, "..." }));
            }

            string supplierName = row.GetStringValue("供应商名称", string.Empty);
            if (SupplierManager.ExistsName(-1, supplierName))
            {
                string suffix = GetRandomString(6);
                // Same rule as for customers: a taken name becomes the name, an underscore and a
                // six-character suffix.
                supplierName = string.Format("{1}_{0}", suffix, supplierName);
            }

            string categoryCode = row.GetStringValue("类型编号", string.Empty);
            // Category and area lookups use ModuleID.SupplierCategory and ModuleID.SupplierArea,
            // each created and re-read when missing, and a failed create returns 0.
            TBaseCategoryInfo baseCategory = (TBaseCategoryInfo)BaseCategoryInfoManager.GetCategoryInfoByName(ModuleID.SupplierCategory, categoryCode);
            if (baseCategory == null)
            {
                returnInfo = BaseCategoryInfoManager.Add(ModuleID.SupplierCategory, categoryCode, 0, true, false);
                if (returnInfo.Code != 1)
                {
                    bkw_SendInfo("创建供应商类型失败!");
                    return 0;
                }
                baseCategory = (TBaseCategoryInfo)BaseCategoryInfoManager.GetCategoryInfoByName(ModuleID.SupplierCategory, categoryCode);
            }

            string areaCode = row.GetStringValue("地区编号", string.Empty);
            TBaseCategoryInfo area = (TBaseCategoryInfo)BaseCategoryInfoManager.GetCategoryInfoByName(ModuleID.SupplierArea, areaCode);
            if (area == null)
            {
                returnInfo = BaseCategoryInfoManager.Add(ModuleID.SupplierArea, areaCode, 0, true, false);
                if (returnInfo.Code != 1)
                {
                    bkw_SendInfo("创建地区失败!");
                    return 0;
                }
                area = (TBaseCategoryInfo)BaseCategoryInfoManager.GetCategoryInfoByName(ModuleID.SupplierArea, areaCode);
            }

            string supplierTypeCode = row.GetStringValue("供应商类别编号", string.Empty);
            // The supplier type is found or created like the customer type, but Add later receives
            // supplierType.InfoId together with the raw cell text supplierTypeCode rather than a
            // name read back from the record.
            VBaseInfo supplierType = (VBaseInfo)BaseInfoManager.GetBaseInfoByName(ModuleID.SupplierType, supplierTypeCode);
            if (supplierType == null)
            {
                returnInfo = BaseInfoManager.Add(ModuleID.SupplierType, supplierTypeCode, true, false, 0);
                if (returnInfo.Code != 1)
                {
                    bkw_SendInfo("创建供应商类别失败!");
                    return 0;
                }
                supplierType = (VBaseInfo)BaseInfoManager.GetBaseInfoByName(ModuleID.SupplierType, supplierTypeCode);
            }

            string linkMan = row.GetStringValue("联系人", string.Empty);
            string telephone = row.GetStringValue("电话号码", string.Empty);
            string mobile = row.GetStringValue("手机号码", string.Empty);
            string faxNumber = row.GetStringValue("传真", string.Empty);
            string email = row.GetStringValue("Email地址", string.Empty);
            string bank = row.GetStringValue("开户银行", string.Empty);
            string bankAccount = row.GetStringValue("银行帐号", string.Empty);
            string address = row.GetStringValue("地址", string.Empty);
            string postCode = row.GetStringValue("邮政编码", string.Empty);
            // Same limit as for customers: up to six characters pass, and longer post codes end
            // the row with 0 after the lookups have already run.
            if (postCode.Length > 6)
            {
                bkw_SendInfo(string.Concat(new object[] { "引入第", rowIndex, "条数据,邮政编码:", postCode, "长度超过6位" }));
                return 0;
            }
            string memo = row.GetStringValue("备注", string.Empty);

            int occurs;
            try
            {
                // SupplierManager.Add takes no source and returns no out keys; success again ticks
                // Checked and yields 1.
                returnInfo = SupplierManager.Add(supplierCode, supplierName, baseCategory.CategoryId, area.CategoryId, supplierType.InfoId, supplierTypeCode, address, postCode, linkMan, mobile, telephone, faxNumber, email, "", "", memo, true);
                if (returnInfo.Code == 1)
                {
                    dgv.SetRowValue(row.Index, Column.Checked, true);
                    occurs = 1;
                }
                else
                {
                    if (!BaseFrm.MsgBox("引入第" + rowIndex + "条记录时出错，错误信息:" + returnInfo.Message + "\r\n\r\n要继续引入其它记录吗？", MsgType.Ask, null))
                    {
                        this.Cursor = Cursors.Default;
                        this.pgr.Visible = false;
                    }
                    occurs = 0;
                }
            }
            catch (Exception exception)
            {
                // Exceptions are handled as in the customer import: ask whether to continue, reset
                // the cursor and hide progress on no, and return 0.
                if (!BaseFrm.MsgBox("引入第" + rowIndex + "条记录时出错，要继续引入其它记录吗？错误信息:" + Environment.NewLine + exception.Message, MsgType.Ask, null))
                {
                    this.Cursor = Cursors.Default;
                    this.pgr.Visible = false;
                }
                occurs = 0;
            }
            return occurs;
        }
        #endregion

        /// <summary>
        /// Closes the form through the base Close call.
        /// </summary>
        private void tbtnClose_Click(object sender, EventArgs e)
        {
            base.Close();
        }
    }
}
