using System;
using System.Collections.Generic;
using System.Threading;
using System.Reflection;
using ZalbeRio.BLL;
using ZalbeRio.Api.Data;
using ZalbeRio.Common;
using ZalbeRio.Data;

namespace RaldeRel
{
    /// <summary>
    /// 这里主要存放与数据库相关的api 接口方法
    /// </summary>
    public class DataServiceHelper
    {
        /// <summary>
        /// SQL Server 数据库连接字符串格式：{0}服务器，{1}数据库，{2}用户，{3}密码
        /// </summary>
        public const string connectModel = "Data Source={0};Initial Catalog={1};Persist Security Info=True;User ID={2};Password={3};MultipleActiveResultSets=True";

        protected static readonly log4net.ILog log = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        private static string GetApiUrl(object apiName)
        {
            return string.Format(ZalbeRio.Api.Data.btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(11662), ProductItem.WebSiteAPI, apiName);
        }
        /// <summary>
        /// 远程访问服务的WebAPI，进行操作
        /// </summary>
        private static void RemoteService(object url, object methodName, params object[] values)
        {
            try
            {
                Thread thread = new Thread(new ThreadStart(new ActionHelper(url.ToString(), methodName.ToString(), values).Run));
                thread.Start();
            }
            catch (Exception ex)
            {
                log.Error(ex.Message);
            }
        }

        #region  BRAVEBEX.Service.1.0  IService
        /// <summary>
        /// 使用软件的操作记录
        /// </summary>
        public static void UserAction(ZalbeRio.Api.Data.DBAction item)
        {
            String url = GetApiUrl(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(11698));

            item.SoftwareCustomerKey = ProductItem.CustomerKey;
            item.SoftwareCustomerId = ProductItem.RegeditCustomerID;
            item.UserId = ZalbeRio.BLL.UserManager.CurrentUser.UserId;
            var json = APIHelper.GetEncodeJson(ZalbeRio.Common.JsonHelper.Serialize(item), item.SoftwareCustomerId);
            RemoteService(url, btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(11722), item.SoftwareCustomerId, json);
        }
        /// <summary>
        /// 想S端报告我的信息(异步，不阻塞)
        /// </summary>
        public static void MyInfo()
        {
            string url = GetApiUrl(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(11698));

            DBClient item = new DBClient();
            item.SoftwareCustomerKey = ProductItem.CustomerKey;
            item.SoftwareCustomerId = ProductItem.RegeditCustomerID;
            ZalbeRio.Common.HardwareHandler hp = new ZalbeRio.Common.HardwareHandler();
            string cpusn = "", cpumodel = "", cpustatus = "";
            hp.GetCpuInfo(out cpusn, out cpumodel, out cpustatus);
            item.Cpusn = cpusn;
            item.Cpumodel = cpumodel;
            item.Cpustatus = cpustatus;

            string mainboardsn = "", mainboardcompany = "", mainboardmodel = "", mainboardversion = "";
            hp.GetMainBoardInfo(out mainboardsn, out mainboardcompany, out mainboardmodel, out mainboardversion);
            item.Mainboardsn = mainboardsn;
            item.Mainboardcompany = mainboardcompany;
            item.Mainboardmodel = mainboardmodel;
            item.Mainboardversion = mainboardversion;

            string diskdrivesn = "", diskdrivemodel = "", diskdrivesize = "";
            hp.GetDiskDriveInfo(out diskdrivesn, out diskdrivemodel, out diskdrivesize);
            item.Diskdrivesn = diskdrivesn;
            item.Diskdrivemodel = diskdrivemodel;
            item.Diskdrivesize = diskdrivesize;

            string macaddress = "", ippublicaddress = "", ipaddress = "", ipplace = "";
            hp.GetNetworkInfo(out macaddress, out ippublicaddress, out ipaddress, out ipplace);
            item.Macaddress = macaddress;
            item.Ippublicaddress = ippublicaddress;
            item.Ipaddress = ipaddress;
            item.Ipplace = ipplace;

            string osname = "", osversion = "", ospath = "";
            hp.GetOsInfo(out osname, out osversion, out ospath);
            item.Osname = osname;
            item.Osversion = osversion;
            item.OSpath = ospath;

            item.DogId = DogHelper.GetID();
            var json = APIHelper.GetEncodeJson(ZalbeRio.Common.JsonHelper.Serialize(item), item.SoftwareCustomerId);
            RemoteService(url, btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(11738), item.SoftwareCustomerId, json);
        }
        #endregion

        #region  BRAVEBEX.Service.2.0  IWebService
        /// <summary>
        /// 意见反馈
        /// </summary>
        public static bool AddFeedback(string content)
        {
            string url = GetApiUrl(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(11754));

            var item = new DBFeedback()
            {
                SoftwareCustomerId = ProductItem.RegeditCustomerID,
                SoftwareCustomerKey = ProductItem.CustomerKey,
                Ip = ZalbeRio.Common.Utils.GetRealIP(),
                Mac = ZalbeRio.Common.Utils.GetMacAddressBySendARP(),
                Content = content,
                UserName = ZalbeRio.BLL.UserManager.CurrentUser.UserName
            };
            var json = APIHelper.GetEncodeJson(ZalbeRio.Common.JsonHelper.Serialize(item), -1);

            var ret = ZalbeRio.BLL.BaseManager.GetReturnInfo(ZalbeRio.Common.WebServiceHelper.InvokeWebService(url, ZalbeRio.Api.Data.btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(11774), item.SoftwareCustomerId, json));
            if (ret.Code == 0) return false;

            System.Windows.Forms.MessageBox.Show(ZalbeRio.Api.Data.btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(11784));
            return true;
        }

        /// <summary>
        /// 获取新闻资讯列表
        /// </summary>
        private static List<DBTopic> GetTopicList(int newType, int formTypeId, int topCount)
        {
            var list = new List<DBTopic>();

            try
            {
                string url = GetApiUrl(ZalbeRio.Api.Data.btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(11812));
                var item = new DBNewsParameter()
                {
                    SoftwareCustomerId = ProductItem.RegeditCustomerID,
                    SoftwareCustomerKey = ProductItem.CustomerKey,
                    TopCount = topCount,
                    TypeId = formTypeId
                };
                var json = APIHelper.GetEncodeJson(ZalbeRio.Common.JsonHelper.Serialize(item), -1);
                string method = newType == 1 ? ZalbeRio.Api.Data.btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(11844) : ZalbeRio.Api.Data.btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(11824);
                Object obj = WebServiceHelper.InvokeWebService(url, method, item.SoftwareCustomerId, json);
                if (obj.HasValue() == false) return list;

                string result = APIHelper.GetDecodeJson(obj.ObjToString(""), item.SoftwareCustomerId);
                if (obj.HasValue() == false) return list;

                return JsonHelper.Deserialize<List<DBTopic>>(result);
            }
            catch (System.Reflection.TargetInvocationException ex)
            {
                throw ex;
            }
            catch (Exception)
            {
                return list;
            }
        }



        /// <summary>
        /// 资讯列表
        /// </summary>
        public static List<DBTopic> GetNews(int formTypeId, int topCount = 6)
        {
            return GetTopicList(1, formTypeId, topCount);
        }
        /// <summary>
        /// 帮助列表
        /// </summary>
        public static List<DBTopic> GetHelps(int formTypeId, int topCount = 6)
        {
            return GetTopicList(2, -1, topCount);
        }

        /// <summary>
        /// 联网提交注册信息
        /// </summary>
        public static bool UserApple(DBRege item)
        {
            try
            {
                string url = GetApiUrl(ZalbeRio.Api.Data.btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(11698));
                var json = APIHelper.GetEncodeJson(ZalbeRio.Common.JsonHelper.Serialize(item), -1);
                var ret = ZalbeRio.BLL.BaseManager.GetReturnInfo(ZalbeRio.Common.WebServiceHelper.InvokeWebService(url, btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(11862), json));
                var code = ret.Code;
                return true;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        /// <summary>
        /// 同步软件状态数据
        /// </summary>
        public static ZalbeRio.Common.ReturnInfo SynProductState(DBSynProductState data)
        {
            try
            {
                var states = new List<DBSynProductState>();
                states.Add(data);

                string url = GetApiUrl(ZalbeRio.Api.Data.btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(11876));
                var item = new DBCustomerSynProduct()
                {
                    SoftwareCustomerId = ProductItem.RegeditCustomerID,
                    SoftwareCustomerKey = ProductItem.CustomerKey,
                    States = states
                };
                item.SoftwareCustomerKey = ProductItem.CustomerKey;
                item.SoftwareCustomerId = ProductItem.RegeditCustomerID;
                var json = APIHelper.GetEncodeJson(ZalbeRio.Common.JsonHelper.Serialize(item), item.SoftwareCustomerId);
                return (ReturnInfo)BaseManager.GetReturnInfo(ZalbeRio.Common.WebServiceHelper.InvokeWebService(url, btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(11884), item.SoftwareCustomerId, json));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion

        #region 软件管理
        /// <summary>
        /// 软件登录验证   
        /// </summary>
        public static DBInfo LoginVerification(out string msg)
        {
            msg = string.Empty;
            try
            {
                string url = GetApiUrl(ZalbeRio.Api.Data.btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(11924));

                string dogInfo = string.Empty;
                if (!DogHelper.ReadString(out dogInfo))
                {
                    return null;
                }

                var item = new DBSoftCustomer();
                item.SoftwareCustomerId = ProductItem.RegeditCustomerID;
                item.DogId = DogHelper.GetID();
                item.DogInfo = dogInfo;

                var json = APIHelper.GetEncodeJson(ZalbeRio.Common.JsonHelper.Serialize(item), item.SoftwareCustomerId);
                var retobj = ZalbeRio.Common.WebServiceHelper.InvokeWebService(url, ZalbeRio.Api.Data.btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(11932), item.SoftwareCustomerId, json);
                if (ZalbeRio.Common.StrExt.HasValue(retobj) == false)
                {
                    msg = ZalbeRio.Api.Data.btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(11960);
                    return null;
                }
                var all = ZalbeRio.Common.ObjectExt.ObjToString(retobj, "").Split(',');
                if (all.Length != 2)
                {
                    msg = ZalbeRio.Api.Data.btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(12040);
                    return null;
                }
                int state = all[0].ToInt(0);
                if (state > 0)
                {
                    return ZalbeRio.Common.JsonHelper.Deserialize<DBInfo>(APIHelper.GetDecodeJson(all[1], item.SoftwareCustomerId));
                }

                msg = all[1];
            }
            catch (Exception ex)
            {
                msg = ZalbeRio.Api.Data.btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(12104) + ex.Message;
            }

            return null;
        }



        #endregion

        #region 问题工单
        private static ReturnInfo BXCustomerInfo(object item)
        {
            try
            {
                var url = GetApiUrl(ZalbeRio.Api.Data.btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(11876));
                var customer = (DBBXCustomer)item;
                customer.SoftwareCustomerKey = ProductItem.CustomerKey;
                var cstId = ProductItem.RegeditCustomerID;
                var json = APIHelper.GetEncodeJson(ZalbeRio.Common.JsonHelper.Serialize(customer), cstId);
                var info = BaseManager.GetReturnInfo(WebServiceHelper.InvokeWebService(url, ZalbeRio.Api.Data.btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(12136), cstId, json));
                if (info.Code == 1)
                {
                    ZalbeRio.BLL.CustomerManager.UpdateSyn(customer.CustomerGuid);
                }
                return (ZalbeRio.Common.ReturnInfo)info;
            }
            catch { return null; }
        }

        /// <summary>
        /// 工单-【系统】-客户信息
        /// </summary>
        public static ReturnInfo BXCustomerInfo(Guid customerGuid)
        {
            VCustomer verifyData = (VCustomer)ZalbeRio.BLL.CustomerManager.Get(customerGuid);

            var item = new DBBXCustomer();
            item.Address = verifyData.Address;
            item.ContactUser = verifyData.ContactUser;
            item.CreatedDt = verifyData.CreatedDt;
            item.CreatedUser = verifyData.CreatedUser;
            item.UserCode = verifyData.CustomerCode;
            item.CustomerGuid = verifyData.CustomerGuid;
            item.UserName = verifyData.CustomerName;
            item.DisplayOrder = verifyData.DisplayOrder;
            item.Email = verifyData.Email;
            item.Enabled = verifyData.Enabled;
            item.Fax = verifyData.Fax;
            item.IsSyn = verifyData.IsSyn;
            item.Mobile = verifyData.Mobile;
            item.Password = verifyData.Password;
            item.PostNo = verifyData.PostNo;
            item.QQ = verifyData.QQ;
            item.Remark = verifyData.Remark;
            item.SoftwareCustomerId = ProductItem.RegeditCustomerID;
            item.SoftwareCustomerKey = ProductItem.CustomerKey;
            item.Tel = verifyData.Tel;
            item.UpdatedDt = verifyData.UpdatedDt;
            item.UpdatedUser = verifyData.UpdatedUser;
            item.Weixin = verifyData.Weixin;

            return BXCustomerInfo(item);
        }

        /// <summary>
        /// 同步工单-客户信息-工单信息
        /// </summary>
        public static ZalbeRio.Common.ReturnInfo SynCustomerRepairOrderList()
        {
            try
            {
                string url = GetApiUrl(ZalbeRio.Api.Data.btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(12156));
                var item = new ZalbeRio.Api.Data.BaseDBApi()
                {
                    SoftwareCustomerKey = ProductItem.CustomerKey,
                    SoftwareCustomerId = ProductItem.RegeditCustomerID
                };
                var json = APIHelper.GetEncodeJson(ZalbeRio.Common.JsonHelper.Serialize(item), item.SoftwareCustomerId);
                var jsonResult = APIHelper.GetDecodeJson(ZalbeRio.Common.ObjectExt.ObjToString(WebServiceHelper.InvokeWebService(url, ZalbeRio.Api.Data.btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(12172), item.SoftwareCustomerId, json), ""), item.SoftwareCustomerId);
                if (jsonResult != string.Empty && jsonResult != ZalbeRio.Api.Data.btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(12206))
                {
                    var orders = JsonHelper.Deserialize<List<DBBXCustomerRepairOrder>>(jsonResult);
                    var orderGuids = new List<Guid>();
                    foreach (var d in orders)
                    {
                        if (BXManager.AddFullProduct(d).Code == 1)
                        {
                            orderGuids.Add(d.OrderGuid);
                        }
                        else
                        {
                            return new ReturnInfo(-1, ZalbeRio.Api.Data.btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(12214));
                        }
                    }
                    //设置订单已同步的状态值
                    if (UpdateOrderStatus(orderGuids).Code <= 0)
                    {
                        return new ReturnInfo(-1, ZalbeRio.Api.Data.btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(12230));
                    }
                }
                return new ReturnInfo(1, "");
            }
            catch (Exception ex)
            {
                return new ReturnInfo(-1, ex.Message);
            }
        }


        //设置订单已同步的状态值
        private static ReturnInfo UpdateOrderStatus(List<Guid> orderGuids)
        {
            string url = GetApiUrl(ZalbeRio.Api.Data.btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(12156));
            var item = new DBOrderStatus();
            item.SoftwareCustomerId = ProductItem.RegeditCustomerID;
            item.SoftwareCustomerKey = ProductItem.CustomerKey;
            item.OrderGuids = orderGuids;
            var json = APIHelper.GetEncodeJson(ZalbeRio.Common.JsonHelper.Serialize(item), item.SoftwareCustomerId);
            return BaseManager.GetReturnInfo(WebServiceHelper.InvokeWebService(url, ZalbeRio.Api.Data.btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(12246), item.SoftwareCustomerId, json));
        }

        #endregion
    }
}
