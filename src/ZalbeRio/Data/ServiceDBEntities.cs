namespace ZalbeRio.Data
{
    /// <summary>
    /// EF上下文：无参构造使用程序当前的数据库连接（DbContextHelper.ResetConnect 设置的连接）
    /// </summary>
    public partial class ServiceDBEntities
    {
        public ServiceDBEntities()
            : this(DbContextHelper.GetEntityConnectionString())
        {
        }
    }

    /// <summary>
    /// EF上下文：readOnly 为 true 时只读查询，不跟踪更改
    /// </summary>
    public class MyEntities : ServiceDBEntities
    {
        public MyEntities()
        {
        }

        public MyEntities(bool readOnly)
        {
            if (readOnly)
            {
                Configuration.AutoDetectChangesEnabled = false;
                Configuration.ProxyCreationEnabled = false;
            }
        }
    }
}
