/*
 * Maps enum members to the numbers and display texts stored in attributes on their fields, and
 * builds selection lists from whole enums. For most enums there is a GetValue that reads the
 * number from ListItemAttribute and a GetName that reads the text. A GetListItem then walks
 * Enum.GetValues and calls both on each member to build MyListItem entries. RepairState reads
 * StreamAttribute instead and hands the number it finds to RepairStateManager to load state
 * records. JsonConfigType reads JsonFileInfoAttribute to build config file paths. No state is
 * kept: the attribute readers repeat the reflection lookup on each call, and list methods build a
 * new list each time.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using ZalbeRio.Data;
using ZalbeRio.Common;

namespace ZalbeRio.BLL
{
    /// <summary>
    /// Extension methods called on an enum member. In every GetListItem overload the receiver only
    /// selects the overload, so the list is the same whichever member it is called on.
    /// </summary>
    public static class EnumExtensions
    {
        //返回返修单类型
        public static int GetValue(this OrderRepairType value)
        {
            // -1 is what a member without an attribute reports, so a -1 result cannot be told
            // apart from an attribute that itself carries -1.
            int intValue = -1;
            // For a defined member, ToString gives its name, so GetField finds that field. For a
            // number with no named member, ToString gives digits, no field matches, and objInfo is
            // null. When two members share one number, ToString names only one of them, and that
            // field's attribute is the one read.
            FieldInfo objInfo = value.GetType().GetField(value.ToString());
            if (objInfo!=null)
            {
                // Only ListItemAttribute instances are requested, so the cast in the foreach below
                // always holds for the array returned.
                Object[] objDesAttrs = objInfo.GetCustomAttributes(typeof(ListItemAttribute), false);
                foreach (ListItemAttribute objDesAttr in objDesAttrs)
                {
                    // With one attribute this just copies its Value; if several were present, the
                    // last one in the array would win.
                    intValue = objDesAttr.Value;
                }
            }
            return intValue;
        }
        
        //获取返修单类型描述
        public static string GetName(this OrderRepairType value)
        {
            // Empty is also what an attribute with empty Text gives, so the two cases look the
            // same to callers.
            string strName = "";
            FieldInfo objInfo = value.GetType().GetField(value.ToString());
            if (objInfo!=null)
            {
                Object[] objDesAttrs = objInfo.GetCustomAttributes(typeof(ListItemAttribute), false);
                foreach (ListItemAttribute objDesAttr in objDesAttrs)
                {
                    strName = objDesAttr.Text;
                }
            }
            return strName;
        }

        //获取返修单类型列表
        public static List<MyListItem> GetListItem(this OrderRepairType value)
        {
            var items = new List<MyListItem>();
            // Each s is a boxed OrderRepairType value; an enum with no members gives an empty
            // list.
            foreach (var s in Enum.GetValues(typeof(OrderRepairType)))
            {
                // Turning the value into its name and parsing it back yields a typed member equal
                // to s, the same as a direct cast would.
                OrderRepairType o = (OrderRepairType)Enum.Parse(typeof(OrderRepairType), s.ToString());
                // Each entry is built from the attribute Value and Text, so a member without a
                // ListItemAttribute still appears, built from -1 and an empty text.
                var m = new MyListItem(o.GetValue(), o.GetName());
                items.Add(m);
            }
            return items;
        }
        //商品分类
        public static int GetValue(this CommodityType value)
        {
            int intValue = -1;
            // Undefined numbers cast to CommodityType have no matching field and fall through to
            // -1.
            FieldInfo objInfo = value.GetType().GetField(value.ToString());
            if (objInfo != null)
            {
                Object[] objDesAttrs = objInfo.GetCustomAttributes(typeof(ListItemAttribute), false);
                foreach (ListItemAttribute objDesAttr in objDesAttrs)
                {
                    intValue = objDesAttr.Value;
                }
            }
            return intValue;
        }

        /// <summary>
        /// Returns the CommodityType member's ListItemAttribute Text, or an empty string when none
        /// is found.
        /// </summary>
        public static string GetName(this CommodityType value)
        {
            string strName = "";
            FieldInfo objInfo = value.GetType().GetField(value.ToString());
            if (objInfo != null)
            {
                Object[] objDesAttrs = objInfo.GetCustomAttributes(typeof(ListItemAttribute), false);
                foreach (ListItemAttribute objDesAttr in objDesAttrs)
                {
                    strName = objDesAttr.Text;
                }
            }
            return strName;
        }

        /// <summary>
        /// containsAll decides whether the member CommodityType.All is listed. By default it is
        /// left out, so a plain call yields every other member in Enum.GetValues order.
        /// </summary>
        public static List<MyListItem> GetListItem(this CommodityType value, bool containsAll=false)
        {
            var items = new List<MyListItem>();
            foreach (var s in Enum.GetValues(typeof(CommodityType)))
            {
                CommodityType o = (CommodityType)Enum.Parse(typeof(CommodityType), s.ToString());
                // Compares members, not attribute values. Only All itself is dropped, so another
                // member whose attribute repeats All's Value is still listed.
                if (containsAll || o != CommodityType.All)
                {
                    // Each kept member is reflected twice, once for the value and once for the
                    // text.
                    var m = new MyListItem(o.GetValue(), o.GetName());
                    items.Add(m);
                }
            }
            return items;
        }


        //返回SortType值
        public static int GetValue(this SortType value)
        {
            var intValue = -1;
            var objInfo = value.GetType().GetField(value.ToString());
            if (objInfo != null)
            {
                var objDesAttrs = objInfo.GetCustomAttributes(typeof(ListItemAttribute), false);
                foreach (ListItemAttribute objDesAttr in objDesAttrs)
                {
                    intValue = objDesAttr.Value;
                }
            }
            return intValue;
        }

        //获取SortType描述
        public static string GetName(this SortType value)
        {
            string strName = "";
            FieldInfo objInfo = value.GetType().GetField(value.ToString());
            if (objInfo != null)
            {
                Object[] objDesAttrs = objInfo.GetCustomAttributes(typeof(ListItemAttribute), false);
                foreach (ListItemAttribute objDesAttr in objDesAttrs)
                {
                    strName = objDesAttr.Text;
                }
            }
            return strName;
        }

        /// <summary>
        /// Lists every SortType member with its attribute value and text, in Enum.GetValues order.
        /// </summary>
        public static List<MyListItem> GetListItem(this SortType value, bool containsAll=false)
        {
            var items = new List<MyListItem>();
            foreach (var s in Enum.GetValues(typeof(SortType)))
            {
                var o = (SortType)Enum.Parse(typeof(SortType), s.ToString());
                var m = new MyListItem(o.GetValue(), o.GetName());
                items.Add(m);
            }
            return items;
        }

        /// <summary>
        /// Reads the UpdateLaterEvent attribute Value with a fallback of -1. The GetListItem below
        /// filters on the sign of this result, so the fallback matters there.
        /// </summary>
        public static int GetValue(this UpdateLaterEvent value)
        {
            var intValue = -1;
            var objInfo = value.GetType().GetField(value.ToString());
            if (objInfo != null)
            {
                var objDesAttrs = objInfo.GetCustomAttributes(typeof(ListItemAttribute), false);
                foreach (ListItemAttribute objDesAttr in objDesAttrs)
                {
                    intValue = objDesAttr.Value;
                }
            }
            return intValue;
        }

        /// <summary>
        /// Returns the UpdateLaterEvent attribute Text, empty when absent; GetListItem puts a
        /// prefix in front of it.
        /// </summary>
        public static string GetName(this UpdateLaterEvent value)
        {
            string strName = "";
            FieldInfo objInfo = value.GetType().GetField(value.ToString());
            if (objInfo != null)
            {
                Object[] objDesAttrs = objInfo.GetCustomAttributes(typeof(ListItemAttribute), false);
                foreach (ListItemAttribute objDesAttr in objDesAttrs)
                {
                    strName = objDesAttr.Text;
                }
            }
            return strName;
        }

        /// <summary>
        /// Unless containsAll is true, keeps only members whose attribute Value is zero or more.
        /// That also drops any member lacking a ListItemAttribute, since its GetValue is -1.
        /// </summary>
        public static List<MyListItem> GetListItem(this UpdateLaterEvent value, bool containsAll = false)
        {
            var items = new List<MyListItem>();
            foreach (var s in Enum.GetValues(typeof(UpdateLaterEvent)))
            {
                var o = (UpdateLaterEvent)Enum.Parse(typeof(UpdateLaterEvent), s.ToString());
                // Example: members whose attributes carry -1, 0 and 2 give entries for 0 and 2 by
                // default, and all three when containsAll is true.
                if (containsAll || o.GetValue() >= 0)
                {
                    // The display text is the literal prefix followed by the attribute Text. With
                    // containsAll false, each kept member is reflected three times: once in the
                    // test and twice here.
                    var m = new MyListItem(o.GetValue(), "更新" + o.GetName());
                    items.Add(m);
                }
            }
            return items;
        }

        /// <summary>
        /// Reads the OptType member's ListItemAttribute Value, -1 when none is found.
        /// </summary>
        public static int GetValue(this OptType value)
        {
            var intValue = -1;
            var objInfo = value.GetType().GetField(value.ToString());
            if (objInfo != null)
            {
                var objDesAttrs = objInfo.GetCustomAttributes(typeof(ListItemAttribute), false);
                foreach (ListItemAttribute objDesAttr in objDesAttrs)
                {
                    intValue = objDesAttr.Value;
                }
            }
            return intValue;
        }

        /// <summary>
        /// Returns the OptType member's ListItemAttribute Text, empty when none is found.
        /// </summary>
        public static string GetName(this OptType value)
        {
            string strName = "";
            FieldInfo objInfo = value.GetType().GetField(value.ToString());
            if (objInfo != null)
            {
                Object[] objDesAttrs = objInfo.GetCustomAttributes(typeof(ListItemAttribute), false);
                foreach (ListItemAttribute objDesAttr in objDesAttrs)
                {
                    strName = objDesAttr.Text;
                }
            }
            return strName;
        }

        /// <summary>
        /// Lists every OptType member, unfiltered and unsorted beyond Enum.GetValues order.
        /// </summary>
        public static List<MyListItem> GetListItem(this OptType value)
        {
            var items = new List<MyListItem>();
            foreach (var s in Enum.GetValues(typeof(OptType)))
            {
                var o = (OptType)Enum.Parse(typeof(OptType), s.ToString());
                var m = new MyListItem(o.GetValue(), o.GetName());
                items.Add(m);
            }
            return items;
        }

        /// <summary>
        /// Reads the IndustryType member's ListItemAttribute Value, -1 when none is found.
        /// </summary>
        public static int GetValue(this IndustryType value)
        {
            int intValue = -1;
            FieldInfo objInfo = value.GetType().GetField(value.ToString());
            if (objInfo != null)
            {
                Object[] objDesAttrs = objInfo.GetCustomAttributes(typeof(ListItemAttribute), false);
                foreach (ListItemAttribute objDesAttr in objDesAttrs)
                {
                    intValue = objDesAttr.Value;
                }
            }
            return intValue;
        }

        /// <summary>
        /// Returns the IndustryType member's ListItemAttribute Text, empty when none is found.
        /// </summary>
        public static string GetName(this IndustryType value)
        {
            string strName = "";
            FieldInfo objInfo = value.GetType().GetField(value.ToString());
            if (objInfo != null)
            {
                Object[] objDesAttrs = objInfo.GetCustomAttributes(typeof(ListItemAttribute), false);
                foreach (ListItemAttribute objDesAttr in objDesAttrs)
                {
                    strName = objDesAttr.Text;
                }
            }
            return strName;
        }

        /// <summary>
        /// Lists every IndustryType member with its attribute value and text, in Enum.GetValues
        /// order.
        /// </summary>
        public static List<MyListItem> GetListItem(this IndustryType value)
        {
            var items = new List<MyListItem>();
            foreach (var s in Enum.GetValues(typeof(IndustryType)))
            {
                IndustryType o = (IndustryType)Enum.Parse(typeof(IndustryType), s.ToString());
                var m = new MyListItem(o.GetValue(), o.GetName());
                items.Add(m);
            }
            return items;
        }

        /// <summary>
        /// Reads the ExcelStyle member's ListItemAttribute Value, -1 when none is found.
        /// </summary>
        public static int GetValue(this ExcelStyle value)
        {
            int intValue = -1;
            FieldInfo objInfo = value.GetType().GetField(value.ToString());
            if (objInfo != null)
            {
                Object[] objDesAttrs = objInfo.GetCustomAttributes(typeof(ListItemAttribute), false);
                foreach (ListItemAttribute objDesAttr in objDesAttrs)
                {
                    intValue = objDesAttr.Value;
                }
            }
            return intValue;
        }

        /// <summary>
        /// Returns the ExcelStyle member's ListItemAttribute Text, empty when none is found.
        /// </summary>
        public static string GetName(this ExcelStyle value)
        {
            string strName = "";
            FieldInfo objInfo = value.GetType().GetField(value.ToString());
            if (objInfo != null)
            {
                Object[] objDesAttrs = objInfo.GetCustomAttributes(typeof(ListItemAttribute), false);
                foreach (ListItemAttribute objDesAttr in objDesAttrs)
                {
                    strName = objDesAttr.Text;
                }
            }
            return strName;
        }

        /// <summary>
        /// Lists every ExcelStyle member, including any without an attribute, which appears built
        /// from -1 and empty text.
        /// </summary>
        public static List<MyListItem> GetListItem(this ExcelStyle value)
        {
            var items = new List<MyListItem>();
            foreach (var s in Enum.GetValues(typeof(ExcelStyle)))
            {
                ExcelStyle o = (ExcelStyle)Enum.Parse(typeof(ExcelStyle), s.ToString());
                var m = new MyListItem(o.GetValue(), o.GetName());
                items.Add(m);
            }
            return items;
        }

        /// <summary>
        /// Reads the Gender member's ListItemAttribute Value, -1 when none is found.
        /// </summary>
        public static int GetValue(this Gender value)
        {
            int intValue = -1;
            FieldInfo objInfo = value.GetType().GetField(value.ToString());
            if (objInfo != null)
            {
                Object[] objDesAttrs = objInfo.GetCustomAttributes(typeof(ListItemAttribute), false);
                foreach (ListItemAttribute objDesAttr in objDesAttrs)
                {
                    intValue = objDesAttr.Value;
                }
            }
            return intValue;
        }

        /// <summary>
        /// Returns the Gender member's ListItemAttribute Text, empty when none is found.
        /// </summary>
        public static string GetName(this Gender value)
        {
            string strName = "";
            FieldInfo objInfo = value.GetType().GetField(value.ToString());
            if (objInfo != null)
            {
                Object[] objDesAttrs = objInfo.GetCustomAttributes(typeof(ListItemAttribute), false);
                foreach (ListItemAttribute objDesAttr in objDesAttrs)
                {
                    strName = objDesAttr.Text;
                }
            }
            return strName;
        }

        /// <summary>
        /// Lists every Gender member in Enum.GetValues order; nothing is filtered out.
        /// </summary>
        public static List<MyListItem> GetListItem(this Gender value)
        {
            var items = new List<MyListItem>();
            foreach (var s in Enum.GetValues(typeof(Gender)))
            {
                Gender o = (Gender)Enum.Parse(typeof(Gender), s.ToString());
                var m = new MyListItem(o.GetValue(), o.GetName());
                items.Add(m);
            }
            return items;
        }

        /// <summary>
        /// Unlike the overloads above, the fallback here is 0, so a MatchType member without a
        /// ListItemAttribute reads as 0 and looks like one whose attribute carries 0.
        /// </summary>
        public static int GetValue(this MatchType value)
        {
            var intValue = 0;
            var objInfo = value.GetType().GetField(value.ToString());
            if (objInfo != null)
            {
                var objDesAttrs = objInfo.GetCustomAttributes(typeof(ListItemAttribute), false);
                foreach (ListItemAttribute objDesAttr in objDesAttrs)
                {
                    intValue = objDesAttr.Value;
                }
            }
            return intValue;
        }

        /// <summary>
        /// Returns the MatchType member's ListItemAttribute Text, empty when none is found.
        /// </summary>
        public static string GetName(this MatchType value)
        {
            var strName = "";
            var objInfo = value.GetType().GetField(value.ToString());
            if (objInfo != null)
            {
                var objDesAttrs = objInfo.GetCustomAttributes(typeof(ListItemAttribute), false);
                foreach (ListItemAttribute objDesAttr in objDesAttrs)
                {
                    strName = objDesAttr.Text;
                }
            }
            return strName;
        }

        /// <summary>
        /// Lists every MatchType member; a member lacking an attribute is built from 0 and empty
        /// text.
        /// </summary>
        public static List<MyListItem> GetListItem(this MatchType value)
        {
            var items = new List<MyListItem>();
            foreach (var s in Enum.GetValues(typeof(MatchType)))
            {
                var o = (MatchType)Enum.Parse(typeof(MatchType), s.ToString());
                var m = new MyListItem(o.GetValue(), o.GetName());
                items.Add(m);
            }
            return items;
        }

        /// <summary>
        /// Fallback is 0 here too, so a missing attribute and an attribute value of 0 give the same
        /// result.
        /// </summary>
        public static int GetValue(this CheckState value)
        {
            var intValue = 0;
            var objInfo = value.GetType().GetField(value.ToString());
            if (objInfo != null)
            {
                var objDesAttrs = objInfo.GetCustomAttributes(typeof(ListItemAttribute), false);
                foreach (ListItemAttribute objDesAttr in objDesAttrs)
                {
                    intValue = objDesAttr.Value;
                }
            }
            return intValue;
        }

        /// <summary>
        /// Returns the CheckState member's ListItemAttribute Text, empty when none is found.
        /// </summary>
        public static string GetName(this CheckState value)
        {
            string strName = "";
            FieldInfo objInfo = value.GetType().GetField(value.ToString());
            if (objInfo != null)
            {
                Object[] objDesAttrs = objInfo.GetCustomAttributes(typeof(ListItemAttribute), false);
                foreach (ListItemAttribute objDesAttr in objDesAttrs)
                {
                    strName = objDesAttr.Text;
                }
            }
            return strName;
        }

        /// <summary>
        /// Builds entries as the other lists do, then sorts them by attribute Value rather than
        /// keeping Enum.GetValues order.
        /// </summary>
        public static List<MyListItem> GetListItem(this CheckState value)
        {
            var items = new List<MyListItem>();
            foreach (var s in Enum.GetValues(typeof(CheckState)))
            {
                var o = (CheckState)Enum.Parse(typeof(CheckState), s.ToString());
                var m = new MyListItem(o.GetValue(), o.GetName());
                items.Add(m);
            }
            // OrderBy is stable, so entries with equal values keep their Enum.GetValues order.
            // Example: members numbered 1 and 2 whose attributes carry 5 and 3 come out as 3 then
            // 5.
            return items.OrderBy(e => e.Value).ToList();
        }

        //业务类型
        public static int GetValue(this BusinessType value)
        {
            int intValue = 0;
            FieldInfo objInfo = value.GetType().GetField(value.ToString());
            if (objInfo != null)
            {
                Object[] objDesAttrs = objInfo.GetCustomAttributes(typeof(ListItemAttribute), false);
                foreach (ListItemAttribute objDesAttr in objDesAttrs)
                {
                    intValue = objDesAttr.Value;
                }
            }
            return intValue;
        }

        /// <summary>
        /// Returns the BusinessType attribute Text, empty when none is found.
        /// </summary>
        public static string GetName(this BusinessType value)
        {
            string strName = "";
            FieldInfo objInfo = value.GetType().GetField(value.ToString());
            if (objInfo != null)
            {
                Object[] objDesAttrs = objInfo.GetCustomAttributes(typeof(ListItemAttribute), false);
                foreach (ListItemAttribute objDesAttr in objDesAttrs)
                {
                    strName = objDesAttr.Text;
                }
            }
            return strName;
        }

        //返回业务类型列表
        public static List<MyListItem> GetListItem(this BusinessType value)
        {
            var items = new List<MyListItem>();
            foreach (var s in Enum.GetValues(typeof(BusinessType)))
            {
                BusinessType o = (BusinessType)Enum.Parse(typeof(BusinessType), s.ToString());
                var m = new MyListItem(o.GetValue(), o.GetName());
                items.Add(m);
            }
            return items.OrderBy(e=>e.Value).ToList();
        }

        /// <summary>
        /// Reads the Subject attribute Value with a fallback of 0.
        /// </summary>
        public static int GetValue(this Subject value)
        {
            int intValue = 0;
            FieldInfo objInfo = value.GetType().GetField(value.ToString());
            if (objInfo != null)
            {
                Object[] objDesAttrs = objInfo.GetCustomAttributes(typeof(ListItemAttribute), false);
                foreach (ListItemAttribute objDesAttr in objDesAttrs)
                {
                    intValue = objDesAttr.Value;
                }
            }
            return intValue;
        }

        /// <summary>
        /// Returns the Subject attribute Text, empty when none is found.
        /// </summary>
        public static string GetName(this Subject value)
        {
            string strName = "";
            FieldInfo objInfo = value.GetType().GetField(value.ToString());
            if (objInfo != null)
            {
                Object[] objDesAttrs = objInfo.GetCustomAttributes(typeof(ListItemAttribute), false);
                foreach (ListItemAttribute objDesAttr in objDesAttrs)
                {
                    strName = objDesAttr.Text;
                }
            }
            return strName;
        }

        /// <summary>
        /// Lists all Subject members, then sorts them by attribute Value with a stable sort.
        /// </summary>
        public static List<MyListItem> GetListItem(this Subject value)
        {
            var items = new List<MyListItem>();
            foreach (var s in Enum.GetValues(typeof(Subject)))
            {
                Subject o = (Subject)Enum.Parse(typeof(Subject), s.ToString());
                var m = new MyListItem(o.GetValue(), o.GetName());
                items.Add(m);
            }
            return items.OrderBy(e => e.Value).ToList();
        }

        /// <summary>
        /// Reads the CRK attribute Value with a fallback of -1. GetQuantity compares a stored
        /// CheckCRK against the result for CRK.In.
        /// </summary>
        public static int GetValue(this CRK value)
        {
            int intValue = -1;
            FieldInfo objInfo = value.GetType().GetField(value.ToString());
            if (objInfo != null)
            {
                Object[] objDesAttrs = objInfo.GetCustomAttributes(typeof(ListItemAttribute), false);
                foreach (ListItemAttribute objDesAttr in objDesAttrs)
                {
                    intValue = objDesAttr.Value;
                }
            }
            return intValue;
        }
        
        /// <summary>
        /// Returns the CRK attribute Text, empty when none is found.
        /// </summary>
        public static string GetName(this CRK value)
        {
            string strName = "";
            FieldInfo objInfo = value.GetType().GetField(value.ToString());
            if (objInfo != null)
            {
                Object[] objDesAttrs = objInfo.GetCustomAttributes(typeof(ListItemAttribute), false);
                foreach (ListItemAttribute objDesAttr in objDesAttrs)
                {
                    strName = objDesAttr.Text;
                }
            }
            return strName;
        }

        /// <summary>
        /// Lists every CRK member in Enum.GetValues order.
        /// </summary>
        public static List<MyListItem> GetListItem(this CRK value)
        {
            var items = new List<MyListItem>();
            foreach (var s in Enum.GetValues(typeof(CRK)))
            {
                CRK o = (CRK)Enum.Parse(typeof(CRK), s.ToString());
                var m = new MyListItem(o.GetValue(), o.GetName());
                items.Add(m);
            }
            return items;
        }

        /// <summary>
        /// Reads the ActionType attribute Value with a fallback of -1.
        /// </summary>
        public static int GetValue(this ActionType value)
        {
            int intValue = -1;
            FieldInfo objInfo = value.GetType().GetField(value.ToString());
            if (objInfo != null)
            {
                Object[] objDesAttrs = objInfo.GetCustomAttributes(typeof(ListItemAttribute), false);
                foreach (ListItemAttribute objDesAttr in objDesAttrs)
                {
                    intValue = objDesAttr.Value;
                }
            }
            return intValue;
        }

        /// <summary>
        /// Returns the ActionType attribute Text, empty when none is found.
        /// </summary>
        public static string GetName(this ActionType value)
        {
            string strName = "";
            FieldInfo objInfo = value.GetType().GetField(value.ToString());
            if (objInfo != null)
            {
                Object[] objDesAttrs = objInfo.GetCustomAttributes(typeof(ListItemAttribute), false);
                foreach (ListItemAttribute objDesAttr in objDesAttrs)
                {
                    strName = objDesAttr.Text;
                }
            }
            return strName;
        }
        
        /// <summary>
        /// Lists every ActionType member in Enum.GetValues order, without filtering.
        /// </summary>
        public static List<MyListItem> GetListItem(this ActionType value)
        {
            var items = new List<MyListItem>();
            foreach (var s in Enum.GetValues(typeof(ActionType)))
            {
                ActionType o = (ActionType)Enum.Parse(typeof(ActionType), s.ToString());
                var m = new MyListItem(o.GetValue(), o.GetName());
                items.Add(m);
            }
            return items;
        }

        /// <summary>
        /// Reads the ObjectType attribute Value with a fallback of 0.
        /// </summary>
        public static int GetValue(this ObjectType value)
        {
            int intValue = 0;
            FieldInfo objInfo = value.GetType().GetField(value.ToString());
            if (objInfo != null)
            {
                Object[] objDesAttrs = objInfo.GetCustomAttributes(typeof(ListItemAttribute), false);
                foreach (ListItemAttribute objDesAttr in objDesAttrs)
                {
                    intValue = objDesAttr.Value;
                }
            }
            return intValue;
        }

        /// <summary>
        /// Returns the ObjectType attribute Text, empty when none is found.
        /// </summary>
        public static string GetName(this ObjectType value)
        {
            string strName = "";
            FieldInfo objInfo = value.GetType().GetField(value.ToString());
            if (objInfo != null)
            {
                Object[] objDesAttrs = objInfo.GetCustomAttributes(typeof(ListItemAttribute), false);
                foreach (ListItemAttribute objDesAttr in objDesAttrs)
                {
                    strName = objDesAttr.Text;
                }
            }
            return strName;
        }

        /// <summary>
        /// Lists all ObjectType members sorted by attribute Value.
        /// </summary>
        public static List<MyListItem> GetListItem(this ObjectType value)
        {
            var items = new List<MyListItem>();
            foreach (var s in Enum.GetValues(typeof(ObjectType)))
            {
                ObjectType o = (ObjectType)Enum.Parse(typeof(ObjectType), s.ToString());
                var m = new MyListItem(o.GetValue(), o.GetName());
                items.Add(m);
            }
            return items.OrderBy(e => e.Value).ToList();
        }

        //获取返修状态
        public static List<MyListItem> GetListItem(this RepairState value)
        {
            return RepairStateManager.GetChildrenListItem(true);
        }

        /// <summary>
        /// Turns a TRepairState's CheckCRK into 1 or 0. It gives 1 when CheckCRK equals the
        /// ListItemAttribute Value of CRK.In and 0 otherwise; checkyes set to false swaps the two.
        /// </summary>
        public static int GetQuantity(this TRepairState value, bool checkyes = true)
        {
            int column;
            // CRK.In.GetValue() reflects on every call. If In had no attribute, it would return
            // -1, and only a CheckCRK of -1 would match.
            if (value.CheckCRK == CRK.In.GetValue())
            {
                column = 1;
            }
            else
            {
                column = 0;
            }
            // Example: a CheckCRK equal to In's value gives 1, or 0 with checkyes false. Any other
            // CheckCRK gives 0, or 1 with checkyes false.
            if (!checkyes)
            {
                column = column == 0 ? 1 : 0;
            }
            return column;
        }

        /// <summary>
        /// Loads the TRepairState whose id is this member's StreamAttribute Value; a member without
        /// that attribute passes -1.
        /// </summary>
        public static TRepairState GetItem(this RepairState value)
        {
            return RepairStateManager.Get(value.GetValue());
        }

        /// <summary>
        /// Same id lookup, but passes the caller's ServiceDBEntities context to
        /// RepairStateManager.Get together with the id.
        /// </summary>
        public static TRepairState GetItem(this RepairState value, ServiceDBEntities context)
        {
            var repairStateId = value.GetValue();
            return RepairStateManager.Get(context, repairStateId);
        }

        //获取孩子返修状态
        public static List<VRepairState> GetChildrenList(this RepairState value)
        {
            return RepairStateManager.GetChildrenList(value.GetValue());
        }

        //获取孩子返修状态
        public static VRepairState GetChildrenDefaultState(this RepairState value)
        {
            return RepairStateManager.GetChildrenDefaultState(value.GetValue());
        }

        //返回返修状态值
        public static int GetValue(this RepairState value)
        {
            int intValue = -1;
            FieldInfo objInfo = value.GetType().GetField(value.ToString());
            if (objInfo != null)
            {
                // Only StreamAttribute instances are requested, so the cast in the foreach holds.
                Object[] objDesAttrs = objInfo.GetCustomAttributes(typeof(StreamAttribute), false);
                foreach (StreamAttribute objDesAttr in objDesAttrs)
                {
                    intValue = objDesAttr.Value;
                }
            }
            return intValue;
        }

        /// <summary>
        /// Returns StreamAttribute.StreamName, or an empty string when the member has no matching
        /// field or attribute.
        /// </summary>
        public static string GetStreamName(this RepairState value)
        {
            string strName = "";
            FieldInfo objInfo = value.GetType().GetField(value.ToString());
            if (objInfo != null)
            {
                Object[] objDesAttrs = objInfo.GetCustomAttributes(typeof(StreamAttribute), false);
                foreach (StreamAttribute objDesAttr in objDesAttrs)
                {
                    strName = objDesAttr.StreamName;
                }
            }
            return strName;
        }

        //返回返修状态描述
        public static string GetStateName(this RepairState value)
        {
            string strName = "";
            FieldInfo objInfo = value.GetType().GetField(value.ToString());
            if (objInfo != null)
            {
                Object[] objDesAttrs = objInfo.GetCustomAttributes(typeof(StreamAttribute), false);
                foreach (StreamAttribute objDesAttr in objDesAttrs)
                {
                    strName = objDesAttr.StateName;
                }
            }
            return strName;
        }

        /// <summary>
        /// Unlike GetListItem, this uses the receiver. It asks RepairStateManager for the children
        /// of this member's StreamAttribute Value and maps each VRepairState to an entry.
        /// </summary>
        public static List<MyListItem> GetChildrenListItem(this RepairState value)
        {
            // Each entry takes StreamId as Value and StreamName as Name. An empty child list gives
            // an empty result, and no sorting is done here, so the manager's order is kept.
            return RepairStateManager.GetChildrenList(value.GetValue()).Select(e => new MyListItem() { 
                Value = e.StreamId,
                Name = e.StreamName
            }
            ).ToList();
        }

        /// <summary>
        /// Reads the FactoryMode attribute Value with a fallback of -1.
        /// </summary>
        public static int GetValue(this FactoryMode value)
        {
            int intValue = -1;
            FieldInfo objInfo = value.GetType().GetField(value.ToString());
            if (objInfo != null)
            {
                Object[] objDesAttrs = objInfo.GetCustomAttributes(typeof(ListItemAttribute), false);
                foreach (ListItemAttribute objDesAttr in objDesAttrs)
                {
                    intValue = objDesAttr.Value;
                }
            }
            return intValue;
        }

        /// <summary>
        /// Returns the FactoryMode attribute Text, empty when none is found.
        /// </summary>
        public static string GetName(this FactoryMode value)
        {
            string strName = "";
            FieldInfo objInfo = value.GetType().GetField(value.ToString());
            if (objInfo != null)
            {
                Object[] objDesAttrs = objInfo.GetCustomAttributes(typeof(ListItemAttribute), false);
                foreach (ListItemAttribute objDesAttr in objDesAttrs)
                {
                    strName = objDesAttr.Text;
                }
            }
            return strName;
        }

        /// <summary>
        /// Lists every FactoryMode member in Enum.GetValues order.
        /// </summary>
        public static List<MyListItem> GetListItem(this FactoryMode value)
        {
            var items = new List<MyListItem>();
            foreach (var s in Enum.GetValues(typeof(FactoryMode)))
            {
                FactoryMode o = (FactoryMode)Enum.Parse(typeof(FactoryMode), s.ToString());
                var m = new MyListItem(o.GetValue(), o.GetName());
                items.Add(m);
            }
            return items;
        }

        /// <summary>
        /// Reads the GoodType attribute Value with a fallback of -1.
        /// </summary>
        public static int GetValue(this GoodType value)
        {
            int intValue = -1;
            FieldInfo objInfo = value.GetType().GetField(value.ToString());
            if (objInfo != null)
            {
                Object[] objDesAttrs = objInfo.GetCustomAttributes(typeof(ListItemAttribute), false);
                foreach (ListItemAttribute objDesAttr in objDesAttrs)
                {
                    intValue = objDesAttr.Value;
                }
            }
            return intValue;
        }

        /// <summary>
        /// Returns the GoodType attribute Text, empty when none is found.
        /// </summary>
        public static string GetName(this GoodType value)
        {
            string strName = "";
            FieldInfo objInfo = value.GetType().GetField(value.ToString());
            if (objInfo != null)
            {
                Object[] objDesAttrs = objInfo.GetCustomAttributes(typeof(ListItemAttribute), false);
                foreach (ListItemAttribute objDesAttr in objDesAttrs)
                {
                    strName = objDesAttr.Text;
                }
            }
            return strName;
        }

        /// <summary>
        /// Lists every GoodType member in Enum.GetValues order.
        /// </summary>
        public static List<MyListItem> GetListItem(this GoodType value)
        {
            var items = new List<MyListItem>();
            foreach (var s in Enum.GetValues(typeof(GoodType)))
            {
                GoodType o = (GoodType)Enum.Parse(typeof(GoodType), s.ToString());
                var m = new MyListItem(o.GetValue(), o.GetName());
                items.Add(m);
            }
            return items;
        }

        /// <summary>
        /// Reads the DataListShowDateMode attribute Value with a fallback of -1.
        /// </summary>
        public static int GetValue(this DataListShowDateMode value)
        {
            int intValue = -1;
            FieldInfo objInfo = value.GetType().GetField(value.ToString());
            if (objInfo != null)
            {
                Object[] objDesAttrs = objInfo.GetCustomAttributes(typeof(ListItemAttribute), false);
                foreach (ListItemAttribute objDesAttr in objDesAttrs)
                {
                    intValue = objDesAttr.Value;
                }
            }
            return intValue;
        }

        /// <summary>
        /// Returns the DataListShowDateMode attribute Text, empty when none is found.
        /// </summary>
        public static string GetName(this DataListShowDateMode value)
        {
            string strName = "";
            FieldInfo objInfo = value.GetType().GetField(value.ToString());
            if (objInfo != null)
            {
                Object[] objDesAttrs = objInfo.GetCustomAttributes(typeof(ListItemAttribute), false);
                foreach (ListItemAttribute objDesAttr in objDesAttrs)
                {
                    strName = objDesAttr.Text;
                }
            }
            return strName;
        }

        /// <summary>
        /// Lists every DataListShowDateMode member in Enum.GetValues order.
        /// </summary>
        public static List<MyListItem> GetListItem(this DataListShowDateMode value)
        {
            var items = new List<MyListItem>();
            foreach (var s in Enum.GetValues(typeof(DataListShowDateMode)))
            {
                DataListShowDateMode o = (DataListShowDateMode)Enum.Parse(typeof(DataListShowDateMode), s.ToString());
                var m = new MyListItem(o.GetValue(), o.GetName());
                items.Add(m);
            }
            return items;
        }

        /// <summary>
        /// Reads the LogType attribute Value with a fallback of -1. The list below filters on this
        /// result.
        /// </summary>
        public static int GetValue(this LogType value)
        {
            int intValue = -1;
            FieldInfo objInfo = value.GetType().GetField(value.ToString());
            if (objInfo != null)
            {
                Object[] objDesAttrs = objInfo.GetCustomAttributes(typeof(ListItemAttribute), false);
                foreach (ListItemAttribute objDesAttr in objDesAttrs)
                {
                    intValue = objDesAttr.Value;
                }
            }
            return intValue;
        }

        /// <summary>
        /// Returns the LogType attribute Text, empty when none is found.
        /// </summary>
        public static string GetName(this LogType value)
        {
            string strName = "";
            FieldInfo objInfo = value.GetType().GetField(value.ToString());
            if (objInfo != null)
            {
                Object[] objDesAttrs = objInfo.GetCustomAttributes(typeof(ListItemAttribute), false);
                foreach (ListItemAttribute objDesAttr in objDesAttrs)
                {
                    strName = objDesAttr.Text;
                }
            }
            return strName;
        }

        /// <summary>
        /// Keeps only members whose attribute Value is greater than 0, so a member carrying 0 and
        /// any member without an attribute (-1) are left out.
        /// </summary>
        public static List<MyListItem> GetListItem(this LogType value)
        {
            var items = new List<MyListItem>();
            foreach (var s in Enum.GetValues(typeof(LogType)))
            {
                LogType o = (LogType)Enum.Parse(typeof(LogType), s.ToString());
                // Example: attribute values 0, 1 and 3 give entries for 1 and 3 only.
                if (o.GetValue() > 0)
                {
                    var m = new MyListItem(o.GetValue(), o.GetName());
                    items.Add(m);
                }
            }
            return items;
        }

        /// <summary>
        /// Reads the RemindType attribute Value with a fallback of -1.
        /// </summary>
        public static int GetValue(this RemindType value)
        {
            int intValue = -1;
            FieldInfo objInfo = value.GetType().GetField(value.ToString());
            if (objInfo != null)
            {
                Object[] objDesAttrs = objInfo.GetCustomAttributes(typeof(ListItemAttribute), false);
                foreach (ListItemAttribute objDesAttr in objDesAttrs)
                {
                    intValue = objDesAttr.Value;
                }
            }
            return intValue;
        }

        /// <summary>
        /// Returns the RemindType attribute Text, empty when none is found.
        /// </summary>
        public static string GetName(this RemindType value)
        {
            string strName = "";
            FieldInfo objInfo = value.GetType().GetField(value.ToString());
            if (objInfo != null)
            {
                Object[] objDesAttrs = objInfo.GetCustomAttributes(typeof(ListItemAttribute), false);
                foreach (ListItemAttribute objDesAttr in objDesAttrs)
                {
                    strName = objDesAttr.Text;
                }
            }
            return strName;
        }

        /// <summary>
        /// Uses the same positive-only filter as the LogType list, so zero and missing attributes
        /// are dropped.
        /// </summary>
        public static List<MyListItem> GetListItem(this RemindType value)
        {
            var items = new List<MyListItem>();
            foreach (var s in Enum.GetValues(typeof(RemindType)))
            {
                RemindType o = (RemindType)Enum.Parse(typeof(RemindType), s.ToString());
                if (o.GetValue() > 0)
                {
                    var m = new MyListItem(o.GetValue(), o.GetName());
                    items.Add(m);
                }
            }
            return items;
        }

        /// <summary>
        /// Reads the OrderReturnType attribute Value with a fallback of 0.
        /// </summary>
        public static int GetValue(this OrderReturnType value)
        {
            int intValue = 0;
            FieldInfo objInfo = value.GetType().GetField(value.ToString());
            if (objInfo != null)
            {
                Object[] objDesAttrs = objInfo.GetCustomAttributes(typeof(ListItemAttribute), false);
                foreach (ListItemAttribute objDesAttr in objDesAttrs)
                {
                    intValue = objDesAttr.Value;
                }
            }
            return intValue;
        }

        /// <summary>
        /// Returns the OrderReturnType attribute Text, empty when none is found.
        /// </summary>
        public static string GetName(this OrderReturnType value)
        {
            string strName = "";
            FieldInfo objInfo = value.GetType().GetField(value.ToString());
            if (objInfo != null)
            {
                Object[] objDesAttrs = objInfo.GetCustomAttributes(typeof(ListItemAttribute), false);
                foreach (ListItemAttribute objDesAttr in objDesAttrs)
                {
                    strName = objDesAttr.Text;
                }
            }
            return strName;
        }

        /// <summary>
        /// Lists all OrderReturnType members sorted by attribute Value.
        /// </summary>
        public static List<MyListItem> GetListItem(this OrderReturnType value)
        {
            var items = new List<MyListItem>();
            foreach (var s in Enum.GetValues(typeof(OrderReturnType)))
            {
                OrderReturnType o = (OrderReturnType)Enum.Parse(typeof(OrderReturnType), s.ToString());
                var m = new MyListItem(o.GetValue(), o.GetName());
                items.Add(m);
            }
            return items.OrderBy(e => e.Value).ToList();
        }

        /// <summary>
        /// JsonConfigType members carry JsonFileInfoAttribute, whose Value is returned here, with a
        /// fallback of 0.
        /// </summary>
        public static int GetValue(this JsonConfigType value)
        {
            int intValue = 0;
            FieldInfo objInfo = value.GetType().GetField(value.ToString());
            if (objInfo != null)
            {
                Object[] objDesAttrs = objInfo.GetCustomAttributes(typeof(JsonFileInfoAttribute), false);
                foreach (JsonFileInfoAttribute objDesAttr in objDesAttrs)
                {
                    intValue = objDesAttr.Value;
                }
            }
            return intValue;
        }

        /// <summary>
        /// Returns the attribute's Path, or an empty string when no field or attribute is found.
        /// </summary>
        public static string GetPath(this JsonConfigType value)
        {
            string strName = "";
            FieldInfo objInfo = value.GetType().GetField(value.ToString());
            if (objInfo != null)
            {
                Object[] objDesAttrs = objInfo.GetCustomAttributes(typeof(JsonFileInfoAttribute), false);
                foreach (JsonFileInfoAttribute objDesAttr in objDesAttrs)
                {
                    strName = objDesAttr.Path;
                }
            }
            return strName;
        }

        /// <summary>
        /// Returns the attribute's FileName, or an empty string when no field or attribute is
        /// found.
        /// </summary>
        public static string GetFileName(this JsonConfigType value)
        {
            string strName = "";
            FieldInfo objInfo = value.GetType().GetField(value.ToString());
            if (objInfo != null)
            {
                Object[] objDesAttrs = objInfo.GetCustomAttributes(typeof(JsonFileInfoAttribute), false);
                foreach (JsonFileInfoAttribute objDesAttr in objDesAttrs)
                {
                    strName = objDesAttr.FileName;
                }
            }
            return strName;
        }

        /// <summary>
        /// Builds a full .json file path from the app base path, the config path constant, and the
        /// attribute's Path and FileName, joined with backslashes.
        /// </summary>
        public static string GetFullFileName(this JsonConfigType value)
        {
            string strFileName = string.Empty;
            string strPath = string.Empty;
            FieldInfo objInfo = value.GetType().GetField(value.ToString());
            if (objInfo != null)
            {
                Object[] objDesAttrs = objInfo.GetCustomAttributes(typeof(JsonFileInfoAttribute), false);
                // Path and FileName come from the same attribute instance, so they stay a matched
                // pair.
                foreach (JsonFileInfoAttribute objDesAttr in objDesAttrs)
                {
                    strPath = objDesAttr.Path;
                    strFileName = objDesAttr.FileName;
                }
            }
            // The two AppConst values become part of the format string, so a brace in either would
            // be read as format syntax. Example: Path "a" and FileName "b" give base + config +
            // \a\b.json; with no attribute, both are empty and the result ends in \\.json.
            return string.Format(AppConst.APP_BASE_PATH + AppConst.APP_CONFIG_CONFIG_PATH + @"\{0}\{1}.json", strPath, strFileName);
        }

        /// <summary>
        /// Returns FileInfoItem entries rather than MyListItem: one per member, carrying its
        /// attribute Value, Path and FileName, sorted by Value.
        /// </summary>
        public static List<FileInfoItem> GetListItem(this JsonConfigType value)
        {
            var items = new List<FileInfoItem>();
            foreach (var s in Enum.GetValues(typeof(JsonConfigType)))
            {
                JsonConfigType o = (JsonConfigType)Enum.Parse(typeof(JsonConfigType), s.ToString());
                // Each of the three properties is filled by its own reflection lookup on the same
                // member.
                var m = new FileInfoItem();
                m.Value = o.GetValue();
                m.Path = o.GetPath();
                m.FileName = o.GetFileName();
                items.Add(m);
            }
            return items.OrderBy(e => e.Value).ToList();
        }

        /// <summary>
        /// Reads no attributes: each entry is the member's underlying number and its identifier.
        /// The list is then cut to the 100–199 range when crk is CRK.In, and to 200–299 for any
        /// other crk.
        /// </summary>
        public static List<MyListItem> GetListItem(this CRKType value, CRK crk)
        {
            var items = new List<MyListItem>();
            foreach (var s in Enum.GetValues(typeof(CRKType)))
            {
                CRKType o = (CRKType)Enum.Parse(typeof(CRKType), s.ToString());
                // The display text is the member's identifier itself, so renaming a member changes
                // what is shown.
                var m = new MyListItem((int)o, o.ToString());
                items.Add(m);
            }
            // Example: members 101 and 205 give [101] for CRK.In and [205] for any other crk. A
            // member below 100 or at 300 and above is never returned.
            if (crk == CRK.In)
            {
                // Filtering runs after all members are listed, and Where keeps the Enum.GetValues
                // order.
                items = items.Where(e => e.Value >= 100 && e.Value < 200).ToList();
            }
            else
            {
                items = items.Where(e => e.Value >= 200 && e.Value < 300).ToList();
            }
            return items;
        }
    }
}
