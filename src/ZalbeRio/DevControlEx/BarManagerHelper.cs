/*
 * Extension methods that set captions on DevExpress status and header bar items, switch large
 * buttons on or off, and check for large buttons by name. The BarManager enable and disable calls
 * go through a private helper that first calls Contains. As a result, only BarLargeButtonItem
 * entries are ever switched, and unknown names are ignored. The overloads that take a count format
 * the number into a fixed caption template before assigning it.
 */
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using System;
using System.Linq;

namespace ZalbeRio.DevControlEx
{
    public static class BarManagerHelper
    {
        /// <summary>
        /// 设置正在保存状态
        /// </summary>
        public static void SetStatusSaving(this BarStaticItem lbl)
        {
            lbl.Caption = "正在保存...";
            // Refresh repaints the item straight away, so the new caption is drawn now rather than
            // at the next normal repaint.
            lbl.Refresh();
        }

        public static void SetStatusText(this BarStaticItem lbl, string value)
        {
            lbl.Caption = string.Format("当前功能：{0}", value);
        }
        public static void SetText(this BarStaticItem value, int count)
        {
            string msg = string.Format("状态栏：{0}", count);
            // Fills the count into the prefixed template and passes the result to the string
            // overload, which assigns it as the caption unchanged.
            value.SetText(msg);
        }

        public static void SetText(this BarStaticItem value, string msg)
        {
            value.Caption = msg;
        }
        public static void SetEnabledOn(this BarLargeButtonItem value)
        {
            value.Enabled = true;
        }
        public static void SetEnabledOff(this BarLargeButtonItem value)
        {
            value.Enabled = false;
        }
        private static void SetEnabled(this object value, object name, bool enabled)
        {
            // value must be a BarManager or the cast throws. Contains only matches large buttons,
            // so a missing name, or a name held by another item type, leaves all items unchanged.
            if (!((BarManager)value).Contains((string)name))
            {
                return;
            }
            ((BarManager)value).Items[(string)name].Enabled = enabled;
        }
        /// <summary>
        /// 设置指定的大按钮可用
        /// </summary>
        public static void SetEnabledOn(this BarManager value, string name)
        {
            value.SetEnabled(name, true);
        }
        /// <summary>
        /// 设置指定的大按钮不可用
        /// </summary>
        public static void SetEnabledOff(this BarManager value, string name)
        {
            value.SetEnabled(name, false);
        }
        /// <summary>
        /// 判断是否包含指定名称的大按钮项
        /// </summary>
        public static bool Contains(this BarManager value, string name)
        {

            bool v = false;
            // Scans the items in order, skipping any that are not BarLargeButtonItem. Names are
            // compared with case-sensitive string equality, and the first match ends the loop. An
            // empty collection returns false.
            foreach (BarItem item in value.Items)
            {
                if (!(item is BarLargeButtonItem))
                {
                    continue;
                }

                if (item.Name == name)
                {
                    v = true;
                    break;
                }
            }
            return v;
        }
        /// <summary>
        /// 判断是否包含指定名称的大按钮项
        /// </summary>
        public static bool Contains(this RibbonControl value, string name)
        {

            bool v = false;
            // Uses the same rule as the BarManager overload, applied to the ribbon's item
            // collection.
            foreach (BarItem item in value.Items)
            {

                if (!(item is BarLargeButtonItem))
                {
                    continue;
                }

                if (item.Name == name)
                {
                    v = true;
                    break;
                }
            }
            return v;
        }
        public static void SetText(this DevExpress.XtraBars.BarHeaderItem item, string text)
        {
            item.Caption = text;
        }
        public static void SetText(this DevExpress.XtraBars.BarHeaderItem item, int count)
        {
            // Puts the count inside a fixed caption template, whereas the string overload assigns
            // its text as given.
            item.Caption = string.Format("收藏夹（{0}）", count);
        }

    }
}
