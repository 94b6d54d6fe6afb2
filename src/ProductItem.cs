/*
 * Static settings for one product build: site and service addresses, version and edition labels,
 * registration data, and a few cached lookups. Registration values depend on RegHelper.IsTrial and
 * on Type. In trial mode they are fixed values built here. Otherwise they come from DogItem, which
 * re-reads RegHelper.GetDogInfo at most once every ten seconds. BetaInfo is loaded once from a
 * file next to the executable. ProductTotalCount counts stock detail rows once and reuses the
 * result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ZalbeRio.Data;
using ZalbeRio.Common;

namespace RaldeRel
{
    public class ProductItem
    {
        /// <summary>
        /// File name only. BetaFilePath joins it to the startup folder.
        /// </summary>
        public static string BetaFileKey = "pt_792C3B44-92C9-44A1-8294-29FA295C6767";
        /// <summary>
        /// Lazy cache behind BetaInfo. Because the field is public, setting it to null forces the
        /// next BetaInfo read to load the file again.
        /// </summary>
        public static BetaItem _betaInfo;
        public static readonly string AssemblyTitle = "维修管理系统";
        //窗体所在的命名空间
        public static readonly string NameSpace = "RaldeRel";

        public static readonly string WebSite = "http://www.zalberio.cn/";
        /// <summary>
        /// The ?? fallback applies only when the appSettings key is missing. An empty value in the
        /// config is kept as is.
        /// </summary>
        public static readonly string WebSiteAPI = System.Configuration.ConfigurationManager.AppSettings["WebSiteAPI"] ?? "http://zalberio.cn/";
        public static readonly string HelpUrl = WebSite + "help/view/";
        //快递查询地址
        public static readonly string KuaiDiQueryUrl = System.Configuration.ConfigurationManager.AppSettings["KuaiDiQueryUrl"] ?? "http://www.kuaidi100.com/query";

        public static readonly string WebVersionUrl = "qf_service/version/default.aspx";
        public static readonly string BuyUrl = WebSite + "buy/";

        public static readonly string NewsUrl = WebSite + "news/";

        public static readonly string WebQueryOrderUrl = "qf_service/query_service_order.aspx";
        public static readonly string SynUrl = WebSite + "syn/sync.axd";
        //行业图片目录
        public static string IndustryUrl
        {
            // Built on each read from Application.StartupPath, so it follows wherever the
            // executable runs from.
            get { return string.Format("{0}/Industry", Application.StartupPath); }
        }

        #region  版本相关
        public static readonly ZalbeRio.BLL.IndustryType CurrentIndustryType = ZalbeRio.BLL.IndustryType.General;
        public static readonly string QQ = "";
        public static readonly string QQ1 = "";
        //当前版
        public static VersionType VerType = VersionType.Advanced;
        public static string BetaFilePath
        {
            get { return string.Format("{0}/{1}", Application.StartupPath, BetaFileKey); }
        }
        /// <summary>
        /// Loads on first access only. If GetRegeItem returns null, the field stays null and every
        /// later read tries the file again.
        /// </summary>
        public static BetaItem BetaInfo
        {
            get
            {
                if (_betaInfo == null)
                {
                    _betaInfo = CommonHelper.GetRegeItem(BetaFilePath);
                }
                return _betaInfo;
            }
        }

        //当前的项目类型
        public static ProductType Type
        {
            get
            {
                return ProductType.Trial;
            }
        }
        //当前版本名
        public static string Version
        {
            get
            {
                string myVer = string.Empty;
                // Needs all three checks: the Beta type, a loaded BetaInfo, and a Version with a
                // value. Otherwise the result is an empty string.
                if (Type == ProductType.Beta && BetaInfo != null && BetaInfo.Version.HasValue())
                {
                    myVer = BetaInfo.Version;
                }
                return myVer;
            }
        }
        //注册用户ID
        public static int RegeditCustomerID
        {
            get
            {
                // The trial check must stay first. DogItem calls this property while in trial
                // mode, so reaching DogItem from here in that mode would recurse without end.
                if (RegHelper.IsTrial)
                {
                    return 1001;
                }
                if (Type == ProductType.Beta)
                {
                    if (BetaInfo != null)
                    {
                        return BetaInfo.CustomerID;
                    }
                    else
                    {
                        return 1001;
                    }
                }
                // Falls back to 0 when the dongle's ID text does not convert.
                return DogItem.RegeditCustomerID.ToInt(0);
            }
        }
        //注册代码
        public static string CustomerKey
        {
            get
            {
                // Unlike RegeditCustomerID, this branch tests Type rather than RegHelper.IsTrial.
                if (Type == ProductType.Trial)
                {
                    return "";
                }
                if (Type == ProductType.Beta)
                {
                    if (BetaInfo != null)
                    {
                        return BetaInfo.CustomerKey;
                    }
                    else
                    {
                        return "";
                    }
                }
                return DogItem.ProductGuid;
            }
        }
        #endregion
        //数据库名字
        public static string DatabaseName
        {
            get { return "CallbackMaintenance2"; }
        }

        public static ZalbeRio.BLL.FactoryMode FactoryMode
        {
            get
            {
                return ZalbeRio.BLL.FactoryMode.General;
            }
        }

        public static string Name
        {
            // With an empty Version, the result ends in a trailing " - ". Example: title T and
            // edition name E give "T系统 (E) - ".
            get { return string.Format("{0}系统 ({1}) - {2}", AssemblyTitle,VerType.GetName(),Version); }
        }
        public static string FullName
        {
            get { return string.Format("{0}系统 ({1}) - {2} - {3}",AssemblyTitle, VerType.GetName(),Version, Type.GetName()); }
        }

        static string _regeditUserName;
        /// <summary>
        /// Overwrites _regeditUserName on every read, so the field only ever holds the last
        /// returned value.
        /// </summary>
        public static string RegeditCompanyName
        {
            get
            {
                if (RegHelper.IsTrial)
                {
                    _regeditUserName = "";
                }
                else
                {
                    _regeditUserName = DogItem.CompanyName;
                }
                return _regeditUserName;
            }
        }
        public static readonly string DevelopCompanyName = "青丰数码科技有限公司";
        public static string CopyrightBy
        {
            get
            {
                return "青丰数码科技有限公司";
            }
        }
        public static readonly string Remark = "深圳市青丰数码科技有限公司于2003年创立于佛山市，现公司总部格局为一个总部（总部位于深圳）+三大产研基地（佛山、惠州、襄阳三地） +（佛山、深圳）两个销售中心+1个销售专企以及n 个OEM（欧美日）的业务框架";
        public static bool IsConnect = false;

        /// <summary>
        /// Menu ID whitelists per edition. The simple set is a subset of the standard one.
        /// </summary>
        public static List<int> SimpleMenuIds = new List<int> { 1, 3, 7 };
        public static List<int> StandardMenuIds = new List<int> { 1, 2, 3, 7, 9 };

        static DateTime LastTime = DateTime.Now;
        static DogInfo _reginfo;
        public static DogInfo DogItem
        {
            get
            {
                // Trial mode builds a fresh DogInfo on every read and never touches LastTime. Its
                // ID comes from RegeditCustomerID, which returns 1001 in this mode.
                if (RegHelper.IsTrial)
                {
                    _reginfo = new DogInfo();
                    _reginfo.RegDt = DateTime.Now.ToString("yyyy-MM-dd");
                    _reginfo.RegeditCustomerID = RegeditCustomerID.ToString();
                    _reginfo.ProductGuid = "";
                    _reginfo.CompanyName = CopyrightBy;
                    return _reginfo;
                }
                // Ten-second expiry. A fetch at t=0 is reused at t=5. At t=12 the cache is dropped
                // and refetched, and LastTime moves to t=12. LastTime is updated only when a fetch
                // happens.
                if ((DateTime.Now - LastTime).TotalSeconds > 10)
                {
                    _reginfo = null;
                }
                if (_reginfo == null)
                {
                    LastTime = DateTime.Now;
                    _reginfo = RegHelper.GetDogInfo();
                }
                return _reginfo;
            }
        }

        /// <summary>
        /// -1 means "not counted yet". Any real count is zero or more, so even an empty table is
        /// cached after one query.
        /// </summary>
        static int _productcount = -1;
        public static int OrderMaxProductCount = 50;
        public static int ProductTotalCount
        {
            get
            {
                try
                {
                    if (_productcount == -1)
                    {
                        _productcount = DbContextHelper.InsDbContext.TStockDetails.Count();
                    }
                    return _productcount;
                }
                catch
                {
                    // A failed query resets the sentinel, so the count is attempted again on the
                    // next read instead of caching the failure.
                    _productcount = -1;
                    return _productcount;
                }
            }
        }

        /// <summary>
        /// Starts a hundred years before the moment the class is initialised, and is assignable at
        /// runtime.
        /// </summary>
        public static DateTime RegeditTimeOut = DateTime.Now.AddYears(-100);

    }
}
