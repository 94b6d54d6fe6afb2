
namespace ZalbeRio.Data
{
    /// <summary>
    /// 客户
    /// </summary>
    public class WCustomer : WBaseEntity
    {
        /// <summary>
        /// 微信
        /// </summary>
        public string Weixin { get; set; }

        /// <summary>
        /// 客户编号
        /// </summary>
        public string CustomerCode { get; set; }

        /// <summary>
        /// 客户姓名
        /// </summary>
        public string CustomerName { get; set; }

        /// <summary>
        /// 手机
        /// </summary>
        public string Mobile { get; set; }

        /// <summary>
        /// 电话
        /// </summary>
        public string Tel { get; set; }

        /// <summary>
        /// 网址
        /// </summary>
        public string WebSite { get; set; }

        /// <summary>
        /// 是否可用
        /// </summary>
        public bool? Enabled { get; set; }

        /// <summary>
        /// 类别
        /// </summary>
        public string CategoryName { get; set; }
    }
}
