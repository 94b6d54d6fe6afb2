using System.Collections.Generic;

namespace RaldeRel
{
    /// <summary>
    /// 界面文字表：按键取得显示的中文文字
    /// </summary>
    public static class ExStr
    {
        private static readonly Dictionary<string, string> texts = new Dictionary<string, string>
        {
            { "SysName", "维修管理系统" },
            { "Data_Loading", "正在加载数据，请稍候..." },
            { "Test_Version", "测试版" },
            { "Product_Version", "产品版" },
            { "Please_Create_Database_And_Update", "数据库不可用，请创建并升级数据库！" },
            { "Login_Info", "用户：" },
            { "Data_Shop", "门店：" },
            { "Now_Time", "当前时间：" },
            { "Start_Page", "起始页" },
            { "Stock_Alarm", "库存预警" },
            { "Commodity_Stock", "商品库存低于下限或高于上限，单击查看" },
            { "WaitDialog_Dealing", "正在处理，请稍候..." },
            { "WaitDialog_Authorization", "正在授权，请稍候..." },
            { "WaitDialog_AutoCheckBegin", "正在自动审核，请稍候..." },
            { "WaitDialog_Counting", "正在统计，请稍候..." },
            { "WaitDialog_NoCheckBegin", "正在弃审，请稍候..." },
            { "WaitDialog_Query", "正在查询，请稍候..." },
            { "WaitDialog_CheckBegin", "正在审核，请稍候..." },
            { "UI_Module_HelpURL", "{0}help/view/" },
        };

        /// <summary>
        /// 取得文字，没有该键时返回键本身
        /// </summary>
        public static string Get(string key)
        {
            string text;
            return key != null && texts.TryGetValue(key, out text) ? text : key;
        }
    }
}
