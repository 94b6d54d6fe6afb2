using System;
using System.Collections.Generic;
using System.Data.Entity.Core.EntityClient;
using System.Linq;
using Xunit;
using ZalbeRio.BLL;
using ZalbeRio.Data;

namespace Tests
{
    /// <summary>
    /// DatabaseManager's jobs (backup records, DevFrm's SQL box, default settings, copying tables into a new database)
    /// and the customer's confirmation of a repair quote, on the stand-in database.
    /// </summary>
    [Collection("database")]
    public class DatabaseManagerTests
    {
        [Fact]
        public void Backup_records_are_added_listed_newest_first_and_deleted()
        {
            Assert.Equal(1, DatabaseManager.Add("old.bak", "WS-1", "月底备份"));
            Assert.Equal(1, DatabaseManager.Add("new.bak", "WS-2", ""));

            var list = DatabaseManager.GetList().Where(b => b.FileName.EndsWith(".bak")).ToList();
            Assert.Equal(new[] { "new.bak", "old.bak" }, list.Select(b => b.FileName));
            Assert.All(list, b => Assert.Equal(UserManager.CurrentUser.UserName, b.UserName));

            Assert.Equal(1, DatabaseManager.Delete("old.bak"));
            Assert.Equal(1, DatabaseManager.Delete("new.bak"));
            Assert.DoesNotContain(DatabaseManager.GetList(), b => b.FileName.EndsWith(".bak"));
        }

        [Fact]
        public void ExecSql_runs_each_statement_and_returns_the_error_text()
        {
            Assert.Equal("", DatabaseManager.ExecSql("INSERT INTO [TSetting]([Name],[Value]) VALUES (N'SqlBoxA', N'1');INSERT INTO [TSetting]([Name],[Value]) VALUES (N'SqlBoxB', N'2');"));
            Assert.Equal(2, DbContextHelper.InsDbContext.TSetting.Count(s => s.Name.StartsWith("SqlBox")));

            Assert.NotEqual("", DatabaseManager.ExecSql("DELETE FROM [TSetting] WHERE [Name] = N'SqlBoxA'; UPDATE [NoSuchTable] SET [x] = 1"));
            Assert.Equal(new[] { "SqlBoxB" }, DbContextHelper.InsDbContext.TSetting.Where(s => s.Name.StartsWith("SqlBox")).Select(s => s.Name));
            Assert.Equal("", DatabaseManager.ExecSql("DELETE FROM [TSetting] WHERE [Name] = N'SqlBoxB'"));
        }

        [Fact]
        public void UpdateSetting_writes_the_customer_into_the_company_settings()
        {
            var ret = DatabaseManager.UpdateSetting(DbContextHelper.InsDbContext,
                new DBSoftwareCustomer { CustomerName = "华强维修", CustomerContact = "张三", CustomerTel = "0755-8888", CustomerAddress = "深圳" });

            Assert.Equal(1, ret.Code);
            var settings = DbContextHelper.InsDbContext.TSetting.ToDictionary(s => s.Name, s => s.Value);
            Assert.Equal("华强维修", settings[SettingName.CompanyName]);
            Assert.Equal("华强维修", settings[SettingName.ReportHeader]);
            Assert.Equal("0755-8888", settings["CompanyTel"]);
            Assert.Equal("深圳", settings[SettingName.ReportCompanyAddress]);
        }

        [Fact]
        public void Modules_menus_and_the_first_user_are_copied_into_a_new_database()
        {
            var builder = new EntityConnectionStringBuilder
            {
                Provider = "System.Data.SqlClient",
                ProviderConnectionString = "Data Source=db.example;Initial Catalog=CopyTarget;User ID=db_user;Password=db_password",
                Metadata = "res://*/ServiceDBModel.csdl|res://*/ServiceDBModel.ssdl|res://*/ServiceDBModel.msl"
            };
            var target = new ServiceDBEntities(builder.ToString());
            target.Database.ExecuteSqlCommand("DELETE FROM [TModule]; DELETE FROM [TMainMenu]; DELETE FROM [TUser]");

            Assert.Equal(1, DatabaseManager.AddTModule(DbContextHelper.InsDbContext, target).Code);
            Assert.Equal(1, DatabaseManager.AddTMainMenu(DbContextHelper.InsDbContext, target).Code);
            Assert.Equal(1, DatabaseManager.AddTUser(target).Code);

            var copy = new ServiceDBEntities(builder.ToString());
            var source = DbContextHelper.InsDbContext;
            Assert.Equal(source.TModule.Select(m => m.ModuleId + m.FormName + m.Title).OrderBy(s => s).ToList(),
                copy.TModule.Select(m => m.ModuleId + m.FormName + m.Title).OrderBy(s => s).ToList());
            Assert.Equal(source.TMainMenu.Select(m => m.Title).OrderBy(s => s).ToList(), copy.TMainMenu.Select(m => m.Title).OrderBy(s => s).ToList());
            var user = copy.TUser.Single();
            Assert.Equal("admin", user.UserCode);
            Assert.Equal(BaseManager.GetPassword("123456", "123"), user.Password);
            Assert.True(user.IsSystem);
        }

        [Fact]
        public void Confirmed_quote_is_listed_with_its_customer_and_money()
        {
            var context = DbContextHelper.InsDbContext;
            var quote = context.TRepairQuoteOrder.Create();
            quote.OrderCode = "BJ-CONFIRM";
            quote.OrderDt = quote.CreatedDt = quote.UpdatedDt = DateTime.Now;
            quote.CustomerName = "确认测试客户";
            quote.WarehouseId = 1;
            quote.SerialNumber = "SN-CONFIRM-1";
            quote.TotalMoney = 120m;
            context.TRepairQuoteOrder.Add(quote);
            context.SaveChanges();

            var ret = CustomerQuoteConfirmManager.ToNextState(new List<string> { "SN-CONFIRM-1" }, DateTime.Now, 1, 2, null, "客户同意");
            Assert.Equal(1, ret.Code);

            int total;
            var list = CustomerQuoteConfirmManager.GetQueryList(new List<int>(), null, null, null, "确认测试", 1, 20, out total);
            Assert.Equal(1, total);
            Assert.Equal("SN-CONFIRM-1", list[0].SerialNumber);
            Assert.Equal(120m, list[0].TotalMoney);
            Assert.Equal("客户同意", list[0].Remark);
            Assert.True(DbContextHelper.InsDbContext.TRepairQuoteOrder.Single(q => q.SerialNumber == "SN-CONFIRM-1").IsConfirm);
        }
    }
}
