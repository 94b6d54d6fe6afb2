using ZalbeRio.Data;
namespace ZalbeRio.BLL
{
    /// <summary>
    /// 客户视图
    /// </summary>
    public class VCustomer : TCustomer
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public VCustomer()
        {
        }
        /// <summary>
        /// 自定义分类名称
        /// </summary>
        private string etq;
        /// <summary>
        /// 自定义分类名称
        /// </summary>
        public string CategoryName
        {
            get
            {
                return etq;
            }
            set
            {
                etq = value;
            }

        }
        /// <summary>
        /// 区域名称
        /// </summary>
        private string etr;
        /// <summary>
        /// 区域名称
        /// </summary>
        public string AreaName
        {
            get
            {
                return etr;
            }
            set
            {
                etr = value;
            }
        }
        /// <summary>
        /// 系统站点的客户编号
        /// </summary>
        public string CustomerWebNo => ZalbeRio.Common.StrExt.MergeString(WebType, WebId);
    }
}
