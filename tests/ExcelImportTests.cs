using System;
using System.IO;
using System.Linq;
using DevExpress.XtraEditors;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using RaldeRel;
using Xunit;
using ZalbeRio.BLL;
using ZalbeRio.Data;
using static Tests.O5Forms;

namespace Tests
{
    /// <summary>
    /// Excel import (数据导入助手): a sheet is loaded, checked and imported; customers land in TCustomer with their
    /// categories, sources and types made on the way, products (from the product picker's 导入) in TProduct with their
    /// supplier, category and model.
    /// </summary>
    [Collection("database")]
    public class ExcelImportTests
    {
        private static string Sheet(params string[][] rows)
        {
            var workbook = new XSSFWorkbook();
            ISheet sheet = workbook.CreateSheet("Sheet1");
            for (int r = 0; r < rows.Length; r++)
            {
                IRow row = sheet.CreateRow(r);
                for (int c = 0; c < rows[r].Length; c++) row.CreateCell(c).SetCellValue(rows[r][c]);
            }
            string file = Path.Combine(Path.GetTempPath(), "import-" + Guid.NewGuid().ToString("N") + ".xlsx");
            using (var fs = new FileStream(file, FileMode.Create)) workbook.Write(fs);
            return file;
        }

        private static void Import(ExcelDataImportFrm frm, string file)
        {
            Find<TextEdit>(frm, "txtFileName").Text = file;
            ClickBar(frm, "重新载入");
            Answering(() => ClickBar(frm, "验证"));
            Answering(() => ClickBar(frm, "导入"));
        }

        [Fact]
        public void Customers_are_imported_from_an_Excel_sheet()
        {
            string code = "KHI" + Guid.NewGuid().ToString("N").Substring(0, 6);
            string file = Sheet(
                new[] { "客户编号", "客户名称", "类型编号", "客户来源编号", "客户类别编号", "地区编号", "联系人", "电话号码", "手机号码", "qq", "Email地址", "地址", "邮政编码", "备注" },
                new[] { code, "导入测试客户" + code, "导入客户分类", "来电", "个人", "导入地区", "张三", "021-1234", "13800000001", "12345", "a@b.cn", "上海路1号", "200000", "导入" });
            var frm = new ExcelDataImportFrm(ModuleID.Customer);
            Show(frm);
            Import(frm, file);

            var db = DbContextHelper.InsDbContext;
            var customer = db.TCustomer.Single(c => c.CustomerCode == code);
            Assert.Equal("导入测试客户" + code, customer.CustomerName);
            Assert.Equal("13800000001", customer.Mobile);
            Assert.Equal("021-1234", customer.Tel);
            Assert.Equal("a@b.cn", customer.Email);
            Assert.Equal("来电", customer.SourceName);
            Assert.Equal("导入客户分类", db.TBaseCategoryInfo.Single(c => c.CategoryId == customer.CategoryId).CategoryName);
            frm.Close();
        }

        [Fact]
        public void Products_are_imported_from_the_product_picker()
        {
            string code = "SPI" + Guid.NewGuid().ToString("N").Substring(0, 6);
            string file = Sheet(
                new[] { "产品分类", "产品编号", "产品名称", "型号", "规格", "单位", "产地", "进价", "零售价", "批发价", "厂商", "保修天数", "条码" },
                new[] { "导入产品分类", code, "导入产品" + code, "M" + code, "ATX", "块", "深圳", "100", "150", "120", "导入测试厂商", "365", "69" + code });
            var picker = new SaleOrderSelectSingleHelperFrm();
            Show(picker);
            Answering(() => ClickBar(picker, "导入"), On<ExcelDataImportFrm>(frm =>
            {
                Import(frm, file);
                frm.Close();
            }));
            picker.Close();

            var db = DbContextHelper.InsDbContext;
            var product = db.TProduct.Single(p => p.ProductCode == code);
            Assert.Equal(100m, product.BuyPrice);
            Assert.Equal(150m, product.RetailPrice);
            Assert.Equal("M" + code, product.ModelName);
            Assert.Equal(365, product.WarrantyDays);
            Assert.Equal("导入测试厂商", db.TSupplier.Single(s => s.SupplierId == product.SupplierId).SupplierName);
        }
    }
}
