using System.Collections.Generic;

namespace ZalbeRio.Api.Data
{
    /// <summary>
    /// 接口地址、方法名和提示文字的字符串表（原程序集中由混淆器加密存放，这里按各调用处的用途写出）
    /// </summary>
    public class btFy13pd5uf4WC4h18
    {
        public static class kgbOBx7BanbFa22Hp9
        {
            private static readonly Dictionary<int, string> strings = new Dictionary<int, string>
            {
                { 11662, "{0}{1}.asmx" },
                { 11698, "Service" },
                { 11722, "UserAction" },
                { 11738, "MyInfo" },
                { 11754, "WebService" },
                { 11774, "AddFeedback" },
                { 11784, "感谢您的反馈，我们会尽快处理！" },
                { 11812, "WebService" },
                { 11824, "GetHelps" },
                { 11844, "GetNews" },
                { 11862, "UserApple" },
                { 11876, "WebService" },
                { 11884, "SynProductState" },
                { 11924, "SoftService" },
                { 11932, "LoginVerification" },
                { 11960, "验证服务器没有返回结果。" },
                { 12040, "验证服务器返回的结果格式不正确。" },
                { 12104, "连接验证服务器失败：" },
                { 12136, "BXCustomerInfo" },
                { 12156, "BXService" },
                { 12172, "GetCustomerRepairOrderList" },
                { 12206, "[]" },
                { 12214, "保存网站报修订单失败。" },
                { 12230, "更新网站报修订单的同步状态失败。" },
                { 12246, "UpdateOrderStatus" },
            };

            /// <summary>
            /// 取编号对应的字符串
            /// </summary>
            public static string ol99ukmDA(int id)
            {
                return strings[id];
            }
        }
    }
}
