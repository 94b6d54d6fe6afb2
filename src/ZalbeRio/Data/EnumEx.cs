/*
 * Extension methods that read the ListItemAttribute placed on members of the ProductType,
 * VersionType and RegeditType enums and expose its Value and Text, plus a helper for each enum
 * that builds a MyListItem for every member. The list builders call GetValue and GetName on each
 * member, so all three methods for a type share the same reflection lookup and defaults. Each enum
 * type gets the same three-method pattern, so a change to one copy likely belongs in the other
 * two.
 */
using ZalbeRio.Common;
using System;
using System.Collections.Generic;

namespace ZalbeRio.Data
{
    /****
    * 扩展方法
    * ListItemAttribute 属性 包括属性文本值
    * 并不转换
    *支持Get方法
    ****/
    public static class EnumEx
    {
        /// <summary>
        /// The field is looked up by the member name from ToString, so a value that has no named
        /// member (an integer cast to the enum) yields a numeric string, GetField returns null and
        /// the result stays -1. A member without the attribute also returns -1, so -1 is ambiguous
        /// with a real attribute value of -1.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static int GetValue(this ProductType value)
        {
			int result = -1;
			System.Reflection.FieldInfo field = value.GetType().GetField(value.ToString());
			if (field != null)
			{
				object[] customAttributes = field.GetCustomAttributes(typeof(ListItemAttribute), false);
				int num = 0;
				// The loop overwrites the result on every pass, so if several ListItemAttribute
				// instances were present the last one returned by reflection wins.
				while (num < customAttributes.Length)
				{
					result = ((ListItemAttribute)customAttributes[num]).Value;
					num++;
				}
			}
			return result;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static string GetName(this ProductType value)
        {
			// Defaults to an empty string under the same conditions where GetValue returns -1: no
			// matching field or no attribute.
			string result = "";
			System.Reflection.FieldInfo field = value.GetType().GetField(value.ToString());
			if (field != null)
			{
				object[] customAttributes = field.GetCustomAttributes(typeof(ListItemAttribute), false);
				int num = 0;
				while (num < customAttributes.Length)
				{
					ListItemAttribute listItemAttribute = (ListItemAttribute)customAttributes[num];
					result = listItemAttribute.Text;
					num++;
				}
			}
			return result;
        }
        /// <summary>
        /// The receiver value is not used; the result depends only on the enum type, so any member
        /// can be used to call it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static List<MyListItem> GetListItem(this ProductType value)
        {
			List<MyListItem> list = new List<MyListItem>();
			// Enum.GetValues returns members ordered by their underlying numeric value, not by
			// declaration order, which sets the order of the returned list.
			foreach (object current in System.Enum.GetValues(typeof(ProductType)))
			{
				// Parsing the name back gives a typed ProductType so the typed GetValue and
				// GetName overloads above are the ones called.
				ProductType value2 = (ProductType)System.Enum.Parse(typeof(ProductType), current.ToString());
				// An item built from a member lacking the attribute gets -1 and an empty string.
				MyListItem item = new MyListItem(value2.GetValue(), value2.GetName());
				list.Add(item);
			}
			return list;
        }


        /// <summary>
        /// Same lookup as the ProductType overload, with -1 when the name has no field or no
        /// attribute.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static int GetValue(this VersionType value)
        {
			int result = -1;
			System.Reflection.FieldInfo field = value.GetType().GetField(value.ToString());
			if (field != null)
			{
				object[] customAttributes = field.GetCustomAttributes(typeof(ListItemAttribute), false);
				int num = 0;
				while (num < customAttributes.Length)
				{
					result = ((ListItemAttribute)customAttributes[num]).Value;
					num++;
				}
			}
			return result;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static string GetName(this VersionType value)
        {
			string result = "";
			System.Reflection.FieldInfo field = value.GetType().GetField(value.ToString());
			if (field != null)
			{
				object[] customAttributes = field.GetCustomAttributes(typeof(ListItemAttribute), false);
				int num = 0;
				while (num < customAttributes.Length)
				{
					ListItemAttribute listItemAttribute = (ListItemAttribute)customAttributes[num];
					result = listItemAttribute.Text;
					num++;
				}
			}
			return result;
        }

        /// <summary>
        /// Like the ProductType list builder, the receiver is ignored and items follow numeric
        /// order of the VersionType values.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static List<MyListItem> GetListItem(this VersionType value)
        {
			List<MyListItem> list = new List<MyListItem>();
			foreach (object current in System.Enum.GetValues(typeof(VersionType)))
			{
				VersionType value2 = (VersionType)System.Enum.Parse(typeof(VersionType), current.ToString());
				MyListItem item = new MyListItem(value2.GetValue(), value2.GetName());
				list.Add(item);
			}
			return list;
        }

        /// <summary>
        /// Same lookup as the other GetValue overloads; the last attribute found sets the result.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static int GetValue(this RegeditType value)
        {
			int result = -1;
			System.Reflection.FieldInfo field = value.GetType().GetField(value.ToString());
			if (field != null)
			{
				object[] customAttributes = field.GetCustomAttributes(typeof(ListItemAttribute), false);
				int num = 0;
				while (num < customAttributes.Length)
				{
					result = ((ListItemAttribute)customAttributes[num]).Value;
					num++;
				}
			}
			return result;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static string GetName(this RegeditType value)
        {
			string result = "";
			System.Reflection.FieldInfo field = value.GetType().GetField(value.ToString());
			if (field != null)
			{
				object[] customAttributes = field.GetCustomAttributes(typeof(ListItemAttribute), false);
				int num = 0;
				while (num < customAttributes.Length)
				{
					ListItemAttribute listItemAttribute = (ListItemAttribute)customAttributes[num];
					result = listItemAttribute.Text;
					num++;
				}
			}
			return result;
        }
        /// <summary>
        /// Builds one item per RegeditType member via the two methods above, in numeric order of
        /// the values.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static List<MyListItem> GetListItem(this RegeditType value)
        {
			List<MyListItem> list = new List<MyListItem>();
			foreach (object current in System.Enum.GetValues(typeof(RegeditType)))
			{
				RegeditType value2 = (RegeditType)System.Enum.Parse(typeof(RegeditType), current.ToString());
				MyListItem item = new MyListItem(value2.GetValue(), value2.GetName());
				list.Add(item);
			}
			return list;
        }
    }
}
