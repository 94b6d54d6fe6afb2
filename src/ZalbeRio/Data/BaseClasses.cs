/*
 * Holds the shared pieces of the EF data layer: base entities, a query-filter entity, a static
 * helper that turns a SQL Server connection string into an Entity Framework one and builds
 * ServiceDBEntities contexts, and small records for cache settings and schema updates.
 * ResetConnect stores the connection string. InsDbContext then wraps it with the SqlClient
 * provider and the ServiceDBModel metadata. The first string built is cached and is returned
 * whenever no connection is given.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;

namespace ZalbeRio.Data
{
    /// <summary>
    /// 实体基类
    /// </summary>
    public class BaseEntity
    {
    }
    /// <summary>
    /// 实体基类
    /// </summary>
    public class WBaseEntity
    {
        /// <summary>
        /// 根据条件查询时的开始日期
        /// </summary>
        public DateTime? OrderDtStart { get; set; }

        /// <summary>
        /// 根据条件查询时的结束日期
        /// </summary>
        public DateTime? OrderDtEnd { get; set; }

        /// <summary>
        /// 根据条件查询时的类别Id
        /// </summary>
        public List<int> CategoryId { get; set; }

        /// <summary>
        /// 根据条件查询时的地区Id
        /// </summary>
        public List<int> AreaId { get; set; }

        /// <summary>
        /// 查询关键词（模糊查询）
        /// </summary>
        public string Search { get; set; }

        /// <summary>
        /// 是否查询返修
        /// </summary>
        public bool? IsRepair { get; set; }

        /// <summary>
        /// 是否查询待邮
        /// </summary>
        public bool? IsSend { get; set; }

        /// <summary>
        /// 是否查询返回
        /// </summary>
        public bool? IsReturn { get; set; }

        /// <summary>
        /// 是否查询收回
        /// </summary>
        public bool? IsGet { get; set; }

        /// <summary>
        /// 拼音
        /// </summary>
        public string PingYin { get; set; }
    }

    /// <summary>
    /// EF上下文类
    /// </summary>
    public sealed class DbContextHelper : DbContext
    {
        private static readonly object lockObject = new object();

        /// <summary>
        /// Holds the last context made by InsDbContext. Each access overwrites it, and ResetConnect
        /// clears it.
        /// </summary>
        private static ServiceDBEntities instance;

        /// <summary>
        /// Set by the first build from a non-empty connection and returned for calls with an empty
        /// one. ResetConnect empties it.
        /// </summary>
        private static string EntityConnectionString = string.Empty;

        //当前连接
        private static string CurrentConnection;

        /// <summary>
        /// public实例化方法
        /// </summary>
        public static ServiceDBEntities InsDbContext
        {
            get
            {
                try
                {
                    // Every access builds a new context, so the caller owns it and releases it,
                    // for example through DisposeDbContext.
                    instance = new ServiceDBEntities(GetEntityConnectionString());
                    return instance;
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
        }

        /// <summary>
        /// 创建解决方案上下文
        /// </summary>
        /// <param name="conn"></param>
        /// <returns></returns>
        public static ServiceDBEntities CreateEntities(string conn)
        {
            // Uses the given connection without changing CurrentConnection. A null or empty
            // connection falls back to the cached string.
            return new ServiceDBEntities(GetEntityConnectionString(conn));
        }

        /// <summary>
        /// 获取EF连接配置
        /// </summary>
        /// <returns></returns>
        public static string GetEntityConnectionString()
        {
            // Before any ResetConnect, CurrentConnection is null, so this returns the cached
            // string, which is empty until a build succeeds.
            return GetEntityConnectionString(CurrentConnection);
        }
        /// <summary>
        /// 获取EF连接配置
        /// </summary>
        /// <returns></returns>
        public static string GetEntityConnectionString(string conn)
        {
            // For example, "Data Source=.;Initial Catalog=Db" becomes a string holding the
            // metadata, the provider and that text quoted as the provider connection string.
            if (!string.IsNullOrEmpty(conn))
            {
                System.Data.Entity.Core.EntityClient.EntityConnectionStringBuilder builder = new System.Data.Entity.Core.EntityClient.EntityConnectionStringBuilder();
                builder.Provider = "System.Data.SqlClient";
                builder.ProviderConnectionString = conn;
                builder.Metadata = string.Format("{0}|{1}|{2}", "res://*/ServiceDBModel.csdl", "res://*/ServiceDBModel.ssdl", "res://*/ServiceDBModel.msl");
                string built = builder.ToString();
                // Only the first build is cached. Later builds with other connections are returned
                // but do not replace it until ResetConnect empties it.
                if (string.IsNullOrWhiteSpace(EntityConnectionString))
                {
                    EntityConnectionString = built;
                }
                return built;
            }
            return EntityConnectionString;
        }

        /// <summary>
        /// 保存上下文的更改，返回受影响的行数
        /// </summary>
        public static int SaveChanges(DbContext context)
        {
            // Returns the affected row count. Any failure inside SaveChanges reaches the caller.
            return context.SaveChanges();
        }

        /// <summary>
        /// 释放上下文
        /// </summary>
        public static void DisposeDbContext(DbContext context)
        {
            // A null context is ignored, so callers can call this unconditionally.
            if (context != null)
            {
                context.Dispose();
            }
        }

        /// <summary>
        /// 重置
        /// </summary>
        public static void ResetConnect(string connectionString)
        {
            // Clearing the cache stops empty-connection calls from returning the previous server's
            // string. The new connection applies from the next InsDbContext access.
            instance = null;
            EntityConnectionString = string.Empty;
            CurrentConnection = connectionString;
        }
    }

    /// <summary>
    /// 缓存配置实体
    /// </summary>
    public class CacheSettingItem : BaseEntity
    {
        /// <summary>
        /// Leaves Name, Value and Remark null.
        /// </summary>
        public CacheSettingItem()
        { }

        /// <summary>
        /// 名称
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 值
        /// </summary>
        public string Value { get; set; }

        /// <summary>
        /// 备注
        /// </summary>
        public string Remark { get; set; }

        /// <summary>
        /// 配置项：名称、值、备注
        /// </summary>
        public CacheSettingItem(string name, string value, string remark)
        {
            Name = name;
            Value = value;
            Remark = remark;
        }
    }

    /// <summary>
    /// 数据库结构更新记录
    /// </summary>
    public class DBDataUpdate
    {
        public DBDataUpdate(string code, string name, string value, DateTime updatedDt, int shopId)
        {
            Code = code;
            Name = name;
            Value = value;
            UpdatedDt = updatedDt;
            ShopId = shopId;
        }

        /// <summary>
        /// 版本号
        /// </summary>
        public string Code { get; set; }

        /// <summary>
        /// 版本结构
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 值
        /// </summary>
        public string Value { get; set; }

        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime UpdatedDt { get; set; }

        /// <summary>
        /// 门店id
        /// </summary>
        public int ShopId { get; set; }
    }
}
