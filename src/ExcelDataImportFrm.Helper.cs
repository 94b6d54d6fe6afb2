using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using ZalbeRio.BLL;
using ZalbeRio.Common;
using ZalbeRio.Data;

namespace RaldeRel
{
    public partial class ExcelDataImportFrm
    {
        /// <summary>
        /// 导入表格的列名
        /// </summary>
        private static class Column
        {
            /// <summary>
            /// 已引入（载入Excel时加在第一列）
            /// </summary>
            public const string Checked = "已引入";
            /// <summary>
            /// Excel行号（载入Excel时加在第二列）
            /// </summary>
            public const string RowNo = "行号";
            public const string CategoryName = "产品分类";
            public const string No = "产品编号";
            public const string Name = "产品名称";
            public const string ColorName = "颜色";
            public const string ColorId = "颜色";
            public const string Norm = "型号";
            public const string Sap = "规格";
            public const string Fabric = "单位";
            public const string Origin = "产地";
            public const string CostPrice = "进价";
            public const string SalePrice = "零售价";
            public const string MinPrice = "批发价";
            public const string Remark = "备注";
            public const string SupplierNo = "厂商";
            public const string Period = "保修天数";
            public const string ItemNo = "条码";
        }

        /// <summary>
        /// 设置窗体状态：忙时锁定工具栏和自动编号
        /// </summary>
        private void SetForm(bool busy)
        {
            this.toolBar.Enabled = !busy;
            this.chkAutoCode.Enabled = !busy;
        }

        /// <summary>
        /// 隐藏已引入的行
        /// </summary>
        private void hideGrid(ExcelDataImportFrm frm)
        {
            DataTable dt = frm.dgv.DataSource as DataTable;
            if (dt != null && dt.Columns.Contains(Column.Checked))
            {
                frm.dgv.BindingContext[dt].EndCurrentEdit();
                dt.DefaultView.RowFilter = string.Format("[{0}] = false", Column.Checked);
            }
        }

        /// <summary>
        /// 表格恢复可编辑
        /// </summary>
        private void EnableGrid(ExcelDataImportFrm frm)
        {
            frm.dgv.Enabled = true;
            frm.dgv.ReadOnly = false;
        }

        /// <summary>
        /// 在状态栏显示导入信息
        /// </summary>
        private void bkw_SendInfo(string info)
        {
            this.tssInfo.Text = info;
            this.statusStrip1.Refresh();
        }

        /// <summary>
        /// 取得指定长度的随机字母数字串（重名时加在名称后）
        /// </summary>
        private static string GetRandomString(int length)
        {
            const string chars = "ABCDEFGHJKLMNPQRSTUVWXYZ0123456789";
            Random random = new Random(Guid.NewGuid().GetHashCode());
            StringBuilder sb = new StringBuilder(length);
            for (int i = 0; i < length; i++)
            {
                sb.Append(chars[random.Next(chars.Length)]);
            }
            return sb.ToString();
        }

        /// <summary>
        /// 新增一个导入的产品
        /// </summary>
        private ReturnInfo ImportTProduct(int categoryId, string productCode, string productName, string colorName, int modelId, string modelName,
            int colorId, string colorCode, string spec, string unitName, string place, decimal buyPrice, decimal retailPrice, decimal tradePrice,
            bool isStocksAlarm, int alarmQuantity, bool enabled, string remark, int supplierId, int warrantyDays, string barCode)
        {
            TProduct product = new TProduct();
            product.CategoryId = categoryId;
            product.ProductCode = productCode;
            product.ProductName = productName;
            product.ColorId = colorId > 0 ? colorId : (int?)null;
            product.ColorName = colorName.HasValue() ? colorName : colorCode;
            product.ModelId = modelId;
            product.ModelName = modelName;
            product.Spec = spec;
            product.ProductUnitName = unitName;
            product.Place = place;
            product.BuyPrice = buyPrice;
            product.RetailPrice = retailPrice;
            product.TradePrice = tradePrice;
            product.IsStocksAlarm = isStocksAlarm;
            product.AlarmQuantity = alarmQuantity;
            product.Enabled = enabled;
            product.Remark = remark;
            product.SupplierId = supplierId;
            product.WarrantyDays = warrantyDays;
            product.BarCode = barCode;
            return ProductManager.Add(product);
        }

        /// <summary>
        /// 验证导入的数据：名称不能为空；不自动编号时，Excel中重复的编号加上后缀，编号不能与系统中已有的相同
        /// </summary>
        private bool CheckData()
        {
            if (this.dgv.RowCount == 0)
            {
                MsgBox("没有可以验证的数据，请先选择Excel文件。", MsgType.Msg);
                return false;
            }

            string codeColumn = Column.No;
            string nameColumn = Column.Name;
            if (ModuleName == ModuleID.Customer)
            {
                codeColumn = "客户编号";
                nameColumn = "客户名称";
            }
            else if (ModuleName == ModuleID.Supplier)
            {
                codeColumn = "供应商编号";
                nameColumn = "供应商名称";
            }
            if (!this.dgv.Columns.Contains(nameColumn))
            {
                MsgBox("Excel表格中没有【" + nameColumn + "】列。", MsgType.Msg);
                return false;
            }

            List<string> notAllowColumns = new List<string> { nameColumn };
            bool checkCode = !this.chkAutoCode.Checked && this.dgv.Columns.Contains(codeColumn);
            if (checkCode)
            {
                notAllowColumns.Add(codeColumn);
                ExistsValue(this.dgv, codeColumn);
            }

            int count = 0;
            foreach (DataGridViewRow row in this.dgv.Rows)
            {
                if (row.GetBoolValue(Column.Checked, false) == true)
                {
                    continue;
                }
                foreach (string colName in notAllowColumns)
                {
                    if (!IsAllowEmpty(notAllowColumns, colName, row.Cells[colName].Value))
                    {
                        this.dgv.CurrentCell = row.Cells[colName];
                        return false;
                    }
                }
                if (checkCode)
                {
                    string code = row.GetStringValue(codeColumn);
                    bool exists;
                    if (ModuleName == ModuleID.Customer)
                    {
                        exists = CustomerManager.ExistsCode(-1, code);
                    }
                    else if (ModuleName == ModuleID.Supplier)
                    {
                        exists = SupplierManager.ExistsCode(-1, code);
                    }
                    else
                    {
                        exists = ProductManager.ExistsCode(-1, code);
                    }
                    if (exists)
                    {
                        ShowMsg(row.Index + 1, codeColumn, code, "编号在系统中已存在。");
                        return false;
                    }
                }
                count++;
            }

            if (count > 0)
            {
                this.tbtnImport.Enabled = true;
                this.tbtnCheck.Enabled = false;
                MsgBox(string.Concat("一共", this.dgv.RowCount, "行数据,可以导入", count, "行数据!"), MsgType.Msg);
                return true;
            }
            MsgBox(string.Concat("验证完成,一共", this.dgv.RowCount, "行数据,可导入数据为0行!"), MsgType.Msg);
            return false;
        }
    }
}
