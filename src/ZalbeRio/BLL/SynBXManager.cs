using ZalbeRio.Common;

namespace ZalbeRio.BLL
{
    /// <summary>
    /// 网上报修单同步
    /// </summary>
    public class SynBXManager : BaseManager
    {
        /// <summary>
        /// 从服务端取回全部新的报修单（客户信息、工单）写入本地
        /// </summary>
        public static ReturnInfo SynALLBXRepairOrder()
        {
            return RaldeRel.DataServiceHelper.SynCustomerRepairOrderList();
        }
    }
}
