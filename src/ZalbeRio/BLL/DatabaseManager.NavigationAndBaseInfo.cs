/*
 * Seeds a newly created service database with navigation and base data. Group-module links and
 * navigation menus are copied row by row from a source context into a target context. A settings
 * row and three category rows are inserted with fixed SQL, and one head-office warehouse is
 * created from static members of this partial class. Each method catches its own exceptions and
 * reports the outcome as a ReturnInfo: code 1 with an empty message on success, or -1 with a
 * message. AddTWarehouse stores the new warehouse key in WarehouseId so that later steps can use
 * it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data.Sql;
using System.Data;
using System.Data.SqlClient;

using ZalbeRio.Common;
using ZalbeRio.DBM;
using ZalbeRio.Data;
using System.Data.Entity;
using System.Data.Entity.SqlServer;
using System.Data.Entity.Validation;
using System.Management;
using System.Runtime.Serialization.Formatters.Binary;
using System.Runtime.Serialization.Json;

namespace ZalbeRio.BLL
{
    public partial class DatabaseManager : BaseManager
    {

        /// <summary>
        /// Copies each group-module link from srcContext into context. With simple set, only links
        /// whose group belongs to a menu in SimpleMenuIds are kept.
        /// </summary>
        public static ReturnInfo AddTGroupModule(ServiceDBEntities srcContext, ServiceDBEntities context,bool simple = false)
        {
            // The join with TMenuGroup exists only to fetch each group's MenuId for the simple
            // filter; MenuId is never copied to the target.
            var tGroupModules = from tGroupModule in srcContext.TGroupModule
                                join tMenuGroup in srcContext.TMenuGroup on
                                tGroupModule.GroupId equals tMenuGroup.GroupId
								select new { tGroupModule.ModuleId, tGroupModule.GroupId,tGroupModule.DisplayOrder,tMenuGroup.MenuId };
            if (simple)
            {
                // The filter is added before ToList, so it becomes part of the source query and
                // unmatched rows are never loaded.
                tGroupModules = tGroupModules.Where((tGroupModule) => SimpleMenuIds.Contains(tGroupModule.MenuId));
            }
            // Materialising here closes the source query before the target is changed, and gives
            // the expected row count for the check below.
            var tGroupModulesT = tGroupModules.ToList();
            foreach (var tGroupModuleT in tGroupModulesT)
            {
                var tGroupModule = context.TGroupModule.Create();
                tGroupModule.ModuleId = tGroupModuleT.ModuleId;
                tGroupModule.GroupId= tGroupModuleT.GroupId;
                tGroupModule.DisplayOrder = tGroupModuleT.DisplayOrder;
                context.TGroupModule.Add(tGroupModule);
            }
            try
            {
                // SaveChanges returns the number of entries written, so success means every added
                // row was stored. For example, 12 links read and 12 written gives 1. With an empty
                // source, 0 equals 0 and the method also reports success.
                if (context.SaveChanges()==tGroupModulesT.Count)
                {
                    return new ReturnInfo(1, "");
                }
                else
                {
                    return new ReturnInfo(-1, "数据未全部添加成功");
                }
            }
            catch (Exception ex)
            {
                return new ReturnInfo(-1, ex.Message);
            }
        }

        /// <summary>
        /// Copies every navigation menu row, field by field, from srcContext into context.
        /// </summary>
        public static ReturnInfo AddTNavigationMenu(ServiceDBEntities srcContext, ServiceDBEntities context)
        {
            var tNavigationMenusT = (from tNavigationMenu in srcContext.TNavigationMenu
                                     select tNavigationMenu).ToList();
            foreach (var tNavigationMenuT in tNavigationMenusT)
            {
                var tNavigationMenu = context.TNavigationMenu.Create();
                // Id and ParentId are copied unchanged, so the parent links between menus stay
                // valid in the target.
                tNavigationMenu.Id = tNavigationMenuT.Id;
                tNavigationMenu.Name = tNavigationMenuT.Name;
                tNavigationMenu.Title = tNavigationMenuT.Title;
                tNavigationMenu.Image = tNavigationMenuT.Image;
                tNavigationMenu.ParentId = tNavigationMenuT.ParentId;
                tNavigationMenu.SelectedImage = tNavigationMenuT.SelectedImage;
                tNavigationMenu.ModuleId = tNavigationMenuT.ModuleId;
                tNavigationMenu.Code = tNavigationMenuT.Code;
                tNavigationMenu.DisplayOrder = tNavigationMenuT.DisplayOrder;
                tNavigationMenu.SubCount = tNavigationMenuT.SubCount;
                tNavigationMenu.IsTotal = tNavigationMenuT.IsTotal;
                tNavigationMenu.Enabled = tNavigationMenuT.Enabled;
                context.TNavigationMenu.Add(tNavigationMenu);
            }
            try
            {
                // Same count check as AddTGroupModule: any gap between rows read and rows saved
                // returns -1 with a fixed message.
                if (context.SaveChanges() == tNavigationMenusT.Count)
                {
                    return new ReturnInfo(1, "");
                }
                else
                {
                    return new ReturnInfo(-1, "数据未全部添加成功");
                }
            }
            catch (Exception ex)
            {
                return new ReturnInfo(-1, ex.Message);
            }
        }

        /// <summary>
        /// Uses the DBM Helper bound to server rather than an entity context, and runs one literal
        /// INSERT into TBaseInfo in database dbName.
        /// </summary>
        public static ReturnInfo AddTBaseInfo(string dbName, string server)
        {
            try
            {
                var sqlHelper = new ZalbeRio.DBM.Helper(server);
                StringBuilder sb = new StringBuilder();
                sb.AppendLine("INSERT INTO [dbo].[TBaseInfo]([Name],[Value],[Remark],[CreateOper],[CreateTime],[ModifyOper],[Modifytime],[Status]) VALUES (N'销售信用差率限制',N'25',N'',N'0',GETDATE(),N'0',GETDATE(),0)");
                // Any exception from the helper is caught below and returned as -1 with its
                // message. Otherwise the method returns 1 without checking how many rows were
                // affected.
                sqlHelper.ExecSql(dbName, sb.ToString());
                return new ReturnInfo(1, "");
            }
            catch (Exception ex)
            {
                return new ReturnInfo(-1, ex.Message);
            }
        }

        /// <summary>
        /// Adds three category rows to TBaseCategoryInfo through the context's database connection.
        /// </summary>
        public static ReturnInfo AddTBaseCategoryInfo(ServiceDBEntities context)
        {
            try
            {
                StringBuilder sb = new StringBuilder();
                sb.AppendLine("INSERT INTO [dbo].[TBaseCategoryInfo]([BaseCategoryId],[BaseCategory],[ParentId],[Remark],[CreateOper],[CreateTime],[ModifyOper],[Modifytime],[Status],[BaseSeq]) VALUES ('UploadInfoType',N'上传资料类型',0,'',N'0',GETDATE(),N'0',GETDATE(),0,0)");
                sb.AppendLine("INSERT INTO [dbo].[TBaseCategoryInfo]([BaseCategoryId],[BaseCategory],[ParentId],[Remark],[CreateOper],[CreateTime],[ModifyOper],[Modifytime],[Status],[BaseSeq]) VALUES ('WarehouseTypeId',N'仓库种类',0,'',N'0',GETDATE(),N'0',GETDATE(),0,0)");
                sb.AppendLine("INSERT INTO [dbo].[TBaseCategoryInfo]([BaseCategoryId],[BaseCategory],[ParentId],[Remark],[CreateOper],[CreateTime],[ModifyOper],[Modifytime],[Status],[BaseSeq]) VALUES ('CreditTypeId',N'顾客信用等级',0,'',N'0',GETDATE(),N'0',GETDATE(),0,0)");
                // The three INSERT lines go to the server as one batch in a single command. If it
                // throws, the error is returned as -1.
                context.Database.ExecuteSqlCommand(sb.ToString());
                return new ReturnInfo(1, "");
            }
            catch (Exception ex)
            {
                return new ReturnInfo(-1, ex.Message);
            }
        }

        /// <summary>
        /// Builds one warehouse row from the static shop, type, area and contact members of this
        /// class, with audit fields set to CurrentUserName and the current time.
        /// </summary>
        public static ReturnInfo AddTWarehouse(ServiceDBEntities context)
        {
            try
            {
                var tWarehouse = context.TWarehouse.Create();
                tWarehouse.ShopId = ShopId;
                tWarehouse.WarehouseTypeId = WarehouseType;
                tWarehouse.WarehouseName = "总部仓";
                tWarehouse.AreaId = WarehouseArea;
                tWarehouse.Tel = Tel;
                tWarehouse.Email = Email;
                tWarehouse.QQ = QQ;
                tWarehouse.Fax = "";
                tWarehouse.CreatedUser = CurrentUserName;
                tWarehouse.CreatedDt = DateTime.Now;
                tWarehouse.UpdatedUser = CurrentUserName;
                tWarehouse.UpdatedDt = DateTime.Now;
                tWarehouse.Enabled = true;
                context.TWarehouse.Add(tWarehouse);
                // After a successful save the entity carries its stored key, which is kept in the
                // static WarehouseId for later setup steps. If no entries were written,
                // WarehouseId keeps its previous value.
                if (context.SaveChanges() > 0)
                {
                    WarehouseId = tWarehouse.WarehouseId;
                }
                return new ReturnInfo(1, "");
            }
            catch (Exception ex)
            {
                return new ReturnInfo(-1, ex.Message);
            }
        }
	}
}
