/*
 * Shared UI state and settings lookups. It holds a process-wide mutable start-page flag and a
 * label fallback, plus seven getters that each read one named setting from the JSON settings store
 * and cast it to UpdateLaterEvent. None of the getters caches its value, so every access reads the
 * setting again, and a changed setting is seen on the next read.
 */
using ZalbeRio.BLL;
using ZalbeRio.Common;

namespace RaldeRel
{
    public class FormItem
    {
        /// <summary>
        /// 是否为当前窗口
        /// </summary>
        public static bool IsCurrentStartPage = true;

        /// <summary>
        /// 取得显示的标签文字：有标签时用标签，否则用标签编号
        /// </summary>
        /// <param name="labelId">标签编号</param>
        /// <param name="label">标签</param>
        public static string GetLabelText(string labelId, string label)
        {
            // labelId is returned unchanged and unchecked whenever StrExt.HasValue reports that
            // label has no value.
            return StrExt.HasValue(label) ? label : labelId;
        }


        /// <summary>
        /// 稍后制作返修报价单时间（秒）
        /// </summary>
        public static UpdateLaterEvent UpdateLaterRepairQuoteOrder {
            // Utils.ToInt turns the stored setting into an int, with 1 as its second argument. The
            // cast to the enum does not validate, so a stored number that matches no named member
            // is still returned as that number.
            get { return (UpdateLaterEvent)Utils.ToInt(JsonConfigType.Setting.Get(SettingName.UpdateLaterRepairQuoteOrder), 1); }
        }

        /// <summary>
        /// 稍后制作客户退回单时间（秒）
        /// </summary>
        public static UpdateLaterEvent UpdateLaterCustomerReturnOrder
        {
            get { return (UpdateLaterEvent)Utils.ToInt(JsonConfigType.Setting.Get(SettingName.UpdateLaterCustomerReturnOrder), 1); }
        }

        /// <summary>
        /// 稍后制作发供应商单时间（秒）
        /// </summary>
        public static UpdateLaterEvent UpdateLaterSendSupplierOrder
        {
            get { return (UpdateLaterEvent)Utils.ToInt(JsonConfigType.Setting.Get(SettingName.UpdateLaterSendSupplierOrder), 1); }
        }


        /// <summary>
        /// 稍后制作供应商退回单时间（秒）
        /// </summary>
        public static UpdateLaterEvent UpdateLaterSupplierReturnOrder
        {
            get { return (UpdateLaterEvent)Utils.ToInt(JsonConfigType.Setting.Get(SettingName.UpdateLaterSupplierReturnOrder), 1); }
        }

        /// <summary>
        /// 稍后制作发客户单时间（秒）
        /// </summary>
        public static UpdateLaterEvent UpdateLaterSendCustomerOrder
        {
            get { return (UpdateLaterEvent)Utils.ToInt(JsonConfigType.Setting.Get(SettingName.UpdateLaterSendCustomerOrder), 1); }
        }

        /// <summary>
        /// 稍后制作入库单时间（秒）
        /// </summary>
        public static UpdateLaterEvent UpdateLaterRKOrder
        {
            get { return (UpdateLaterEvent)Utils.ToInt(JsonConfigType.Setting.Get(SettingName.UpdateLaterRKOrder), 1); }
        }

        /// <summary>
        /// 稍后制作出库单时间（秒）
        /// </summary>
        public static UpdateLaterEvent UpdateLaterCKOrder
        {
            // This is the same lookup as the other getters, differing only in the SettingName key
            // that is read.
            get { return (UpdateLaterEvent)Utils.ToInt(JsonConfigType.Setting.Get(SettingName.UpdateLaterCKOrder), 1); }
        }
    }
}
