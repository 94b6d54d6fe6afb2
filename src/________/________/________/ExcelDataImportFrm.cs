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
            ReturnInfo returnInfo = new ReturnInfo(1, "");

            string customerCode = row.AsString("客户编号", string.Empty);
            if (chkAutoCode.Checked)
            {
                customerCode = CustomerManager.GetNewCode(-1);
            }
            else if (CustomerManager.ExistsCode(-1, customerCode))
            {
                bkw_SendInfo(string.Concat(new object[] { "引入第", rowIndex, "条数据,客户编号:", customerCode, "..." }));
            }

            string customerName = row.AsString("客户名称", string.Empty);
            if (CustomerManager.ExistsName(-1, customerName))
            {
                string suffix = StringEx.GetRandomString(6);
                customerName = string.Format("{1}_{0}", suffix, customerName);
            }

            string categoryCode = row.AsString("类型编号", string.Empty);
            TBaseCategoryInfo baseCategory = (TBaseCategoryInfo)BLLCommon.GetBaseCategoryInfoByCode(ModuleID.CustomerCategory, categoryCode);
            if (baseCategory == null)
            {
                returnInfo = BLLCommon.CanEditCategoryInfo(ModuleID.CustomerCategory, categoryCode, 0, true, false);
                if (returnInfo.Success != 1)
                {
                    bkw_SendInfo("创建客户类型失败!");
                    return 0;
                }
                baseCategory = (TBaseCategoryInfo)BLLCommon.GetBaseCategoryInfoByCode(ModuleID.CustomerCategory, categoryCode);
            }

            string sourceCode = row.AsString("客户来源编号", string.Empty);
            VBaseInfo source = (VBaseInfo)BLLCommon.GetBaseInfoByCode(ModuleID.CustomerSource, sourceCode);
            if (source == null)
            {
                returnInfo = BLLCommon.CanEditCategoryBaseInfo(ModuleID.CustomerSource, sourceCode, true, false, 0);
                if (returnInfo.Success != 1)
                {
                    bkw_SendInfo("创建客户来源失败!");
                    return 0;
                }
                source = (VBaseInfo)BLLCommon.GetBaseInfoByCode(ModuleID.CustomerSource, sourceCode);
            }

            string customerTypeCode = row.AsString("客户类别编号", string.Empty);
            VBaseInfo customerType = (VBaseInfo)BLLCommon.GetBaseInfoByCode(ModuleID.CustomerType, customerTypeCode);
            if (customerType == null)
            {
                returnInfo = BLLCommon.CanEditCategoryBaseInfo(ModuleID.CustomerType, customerTypeCode, true, false, 0);
                if (returnInfo.Success != 1)
                {
                    bkw_SendInfo("创建客户类别失败!");
                    return 0;
                }
                customerType = (VBaseInfo)BLLCommon.GetBaseInfoByCode(ModuleID.CustomerType, customerTypeCode);
            }

            string customerAreaCode = row.AsString("地区编号", string.Empty);
            TBaseCategoryInfo customerArea = (TBaseCategoryInfo)BLLCommon.GetBaseCategoryInfoByCode(ModuleID.CustomerArea, customerAreaCode);
            if (customerArea == null)
            {
                returnInfo = BLLCommon.CanEditCategoryInfo(ModuleID.CustomerArea, customerAreaCode, 0, true, false);
                if (returnInfo.Success != 1)
                {
                    bkw_SendInfo("创建地区失败!");
                    return 0;
                }
                customerArea = (TBaseCategoryInfo)BLLCommon.GetBaseCategoryInfoByCode(ModuleID.CustomerArea, customerAreaCode);
            }

            string linkMan = row.AsString("联系人", string.Empty);
            string telephone = row.AsString("电话号码", string.Empty);
            string mobile = row.AsString("手机号码", string.Empty);
            string fax = row.AsString("传真", string.Empty);
            string qq = row.AsString("qq", string.Empty);
            string email = row.AsString("Email地址", string.Empty);
            string openBank = row.AsString("开户银行", string.Empty);
            string bankAccount = row.AsString("银行帐号", string.Empty);
            string address = row.AsString("地址", string.Empty);
            string postCode = row.AsString("邮政编码", string.Empty);
            if (postCode.Length > 6)
            {
                bkw_SendInfo(string.Concat(new object[] { "引入第", rowIndex, "条数据,邮政编码:", postCode, "长度超过6位" }));
                return 0;
            }
            string memo = row.AsString("备注", string.Empty);

            int occurs;
            try
            {
                int customerId = -1;
                Guid customerGuid = Guid.Empty;
                returnInfo = CustomerManager.Add(customerCode, customerName, baseCategory.CategoryId, source.BaseId, source.BaseName, customerType.BaseId, customerType.BaseName, customerArea.CategoryId, address, postCode, linkMan, telephone, mobile, fax, qq, email, "", "", openBank, bankAccount, memo, true, false, out customerId, out customerGuid);
                if (returnInfo.Success == 1 || BaseFrm.MsgBox("引入第" + rowIndex + "条记录时出错，错误信息:" + returnInfo.Message + "\r\n\r\n要继续引入其它记录吗？", MsgType.Ask, null))
                {
                    dgv.SetCellValue(row.Index, "已引入", true, null);
                    occurs = 1;
                }
                else
                {
                    this.Cursor = Cursors.Default;
                    this.pgr.Visible = false;
                    occurs = 0;
                }
            }
            catch (Exception exception)
            {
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

        #region 引入供应商数据
        //引入供应商数据
        private int ImportSupplierData(DataGridViewRow row, int rowIndex)
        {
            ReturnInfo returnInfo = new ReturnInfo(1, "");

            string supplierCode = row.AsString("供应商编号", string.Empty);
            if (chkAutoCode.Checked)
            {
                supplierCode = SupplierManager.GetNewCode(-1);
            }
            else if (SupplierManager.ExistsCode(-1, supplierCode))
            {
                bkw_SendInfo(string.Concat(new object[] { "引入第", rowIndex, "条数据,供应商编号:", supplierCode, "..." }));
            }

            string supplierName = row.AsString("供应商名称", string.Empty);
            if (SupplierManager.ExistsName(-1, supplierName))
            {
                string suffix = StringEx.GetRandomString(6);
                supplierName = string.Format("{1}_{0}", suffix, supplierName);
            }

            string categoryCode = row.AsString("类型编号", string.Empty);
            TBaseCategoryInfo baseCategory = (TBaseCategoryInfo)BLLCommon.GetBaseCategoryInfoByCode(ModuleID.SupplierCategory, categoryCode);
            if (baseCategory == null)
            {
                returnInfo = BLLCommon.CanEditCategoryInfo(ModuleID.SupplierCategory, categoryCode, 0, true, false);
                if (returnInfo.Success != 1)
                {
                    bkw_SendInfo("创建供应商类型失败!");
                    return 0;
                }
                baseCategory = (TBaseCategoryInfo)BLLCommon.GetBaseCategoryInfoByCode(ModuleID.SupplierCategory, categoryCode);
            }

            string areaCode = row.AsString("地区编号", string.Empty);
            TBaseCategoryInfo area = (TBaseCategoryInfo)BLLCommon.GetBaseCategoryInfoByCode(ModuleID.SupplierArea, areaCode);
            if (area == null)
            {
                returnInfo = BLLCommon.CanEditCategoryInfo(ModuleID.SupplierArea, areaCode, 0, true, false);
                if (returnInfo.Success != 1)
                {
                    bkw_SendInfo("创建地区失败!");
                    return 0;
                }
                area = (TBaseCategoryInfo)BLLCommon.GetBaseCategoryInfoByCode(ModuleID.SupplierArea, areaCode);
            }

            string supplierTypeCode = row.AsString("供应商类别编号", string.Empty);
            VBaseInfo supplierType = (VBaseInfo)BLLCommon.GetBaseInfoByCode(ModuleID.SupplierType, supplierTypeCode);
            if (supplierType == null)
            {
                returnInfo = BLLCommon.CanEditCategoryBaseInfo(ModuleID.SupplierType, supplierTypeCode, true, false, 0);
                if (returnInfo.Success != 1)
                {
                    bkw_SendInfo("创建供应商类别失败!");
                    return 0;
                }
                supplierType = (VBaseInfo)BLLCommon.GetBaseInfoByCode(ModuleID.SupplierType, supplierTypeCode);
            }

            string linkMan = row.AsString("联系人", string.Empty);
            string telephone = row.AsString("电话号码", string.Empty);
            string mobile = row.AsString("手机号码", string.Empty);
            string faxNumber = row.AsString("传真", string.Empty);
            string email = row.AsString("Email地址", string.Empty);
            string bank = row.AsString("开户银行", string.Empty);
            string bankAccount = row.AsString("银行帐号", string.Empty);
            string address = row.AsString("地址", string.Empty);
            string postCode = row.AsString("邮政编码", string.Empty);
            if (postCode.Length > 6)
            {
                bkw_SendInfo(string.Concat(new object[] { "引入第", rowIndex, "条数据,邮政编码:", postCode, "长度超过6位" }));
                return 0;
            }
            string memo = row.AsString("备注", string.Empty);

            int occurs;
            try
            {
                returnInfo = SupplierManager.Add(supplierCode, supplierName, baseCategory.CategoryId, area.CategoryId, supplierType.BaseId, supplierTypeCode, address, postCode, linkMan, telephone, mobile, faxNumber, email, bank, bankAccount, memo, true);
                if (returnInfo.Success == 1 || BaseFrm.MsgBox("引入第" + rowIndex + "条记录时出错，错误信息:" + returnInfo.Message + "\r\n\r\n要继续引入其它记录吗？", MsgType.Ask, null))
                {
                    dgv.SetCellValue(row.Index, "已引入", true, null);
                    occurs = 1;
                }
                else
                {
                    this.Cursor = Cursors.Default;
                    this.pgr.Visible = false;
                    occurs = 0;
                }
            }
            catch (Exception exception)
            {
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

        private void tbtnClose_Click(object sender, EventArgs e)
        {
            base.Close();
        }
    }
}
