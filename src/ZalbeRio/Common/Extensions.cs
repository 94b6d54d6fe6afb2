/*
 * Gathers general-purpose extension methods: character-width conversion, attribute lookups on enum
 * members, deep cloning, mapping between DataTable rows and typed objects, Excel export, key-based
 * de-duplication, ordering by a property name, and condensing Entity Framework exceptions and GUID
 * parsing into simple results. The methods are independent except that ExportExcel feeds
 * ToDataTable's output to NPOIExcelHelper.ExportByWeb, and the Distinct overloads hand their keys
 * to Equality<T>.CreateComparer. Most work by reflection on the runtime or generic type, so
 * property names, attributes and column names must line up for them to work.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Entity.Validation;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization.Formatters.Binary;
using System.Text;
using System.Threading;
using NPOI.HSSF.UserModel;
namespace ZalbeRio.Common
{
    public static class Extensions
    {
        /// <summary>
        /// 全角
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ToSBC(this string value)
        {
            // Converts half-width text to full-width by shifting code points: space (32) becomes
            // the ideographic space 12288, and every other char below 127, control characters
            // included, gains 65248, so 'A' (65) becomes 65313; chars at or above 127 are kept as
            // they are.
            char[] chr = value.ToCharArray();
            for (int i = 0; i < chr.Length; i++)
            {
                if (chr[i] == 32) { chr[i] = (char)12288; continue; }
                if (chr[i] < 127) chr[i] = (char)(chr[i] + 65248);
            }
            return new string(chr);
        }
        /// <summary>
        /// 半角
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ToDBC(this string value)
        {
            // Reverses ToSBC: the ideographic space 12288 becomes 32, and only chars in
            // 65281..65374 lose 65248, landing in 33..126, so 65313 becomes 'A' (65); everything
            // else passes through unchanged.
            char[] chr = value.ToCharArray();
            for (int i = 0; i < chr.Length; i++)
            {
                if (chr[i] == 12288) { chr[i] = (char)32; continue; }
                if (chr[i] >= 65281 && chr[i] <= 65374) chr[i] = (char)(chr[i] - 65248);
            }
            return new string(chr);
        }
        /// <summary>
        /// 获取图标的工具提示文本
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetIconToolTipText(this IcoItem em)
        {
            // Looks up the enum field whose name matches the value; a value with no single defined
            // name (such as an undefined number) finds no field and yields an empty string.
            var field = em.GetType().GetField(em.ToString());
            if (field == null) { return string.Empty; }
            var objs = field.GetCustomAttributes(typeof(IcoInfoAttribute), false);
            var value = string.Empty;
            // If the field carries several IcoInfoAttribute instances, the loop keeps overwriting,
            // so the last one's text wins; with none, the result stays empty.
            for (int i = 0; i < objs.Length; i++)
            {
                value = ((IcoInfoAttribute)(objs[i])).ToolTipText;
            }
            return value;
        }
        /// <summary>
        /// 获取图标的路径文本
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetIconPath(this IcoItem em)
        {
            // Same lookup as GetIconToolTipText, but reads IcoPath; an unnamed value or a field
            // without the attribute gives an empty string.
            var field = em.GetType().GetField(em.ToString());
            if (field == null) { return string.Empty; }
            var objs = field.GetCustomAttributes(typeof(IcoInfoAttribute), false);
            var value = string.Empty;
            for (int i = 0; i < objs.Length; i++)
            {
                value = ((IcoInfoAttribute)(objs[i])).IcoPath;
            }
            return value;
        }
        /// <summary>
        /// 获取枚举的描述
        /// </summary>
        /// <param name="en"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string Description(this Enum en)
        {
            // Finds the member named by the value's ToString and returns the first
            // DescriptionAttribute text on it; with no attribute, or a value that has no declared
            // name, the enum's ToString text is returned instead.
            var member = en.GetType().GetMember(en.ToString());
            if (member != null && member.Length > 0)
            {
                var objs = member[0].GetCustomAttributes(typeof(DescriptionAttribute), false);
                if (objs != null && objs.Length > 0)
                {
                    for (int i = 0; i < objs.Length; i++)
                    {
                        if (objs[i] is DescriptionAttribute)
                        {
                            return ((DescriptionAttribute)objs[i]).Description;
                        }
                    }
                }
            }
            return en.ToString();
        }
        /// <summary>
        /// 获取枚举的默认值
        /// </summary>
        /// <param name="en"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static object DefaultValue(this Enum en)
        {
            // Returns the first DefaultValueAttribute.Value of the member; when there is none the
            // fallback is the name as a string, not null, so callers get a string object in that
            // case.
            var member = en.GetType().GetMember(en.ToString());
            if (member != null && member.Length > 0)
            {
                var objs = member[0].GetCustomAttributes(typeof(DefaultValueAttribute), false);
                if (objs != null && objs.Length > 0)
                {
                    for (int i = 0; i < objs.Length; i++)
                    {
                        if (objs[i] is DefaultValueAttribute)
                        {
                            return ((DefaultValueAttribute)objs[i]).Value;
                        }
                    }
                }
            }
            return en.ToString();
        }
        /// <summary>
        /// 获取枚举的环境值
        /// </summary>
        /// <param name="en"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static object AmbientValueAttribute(this Enum en)
        {
            // Unlike Description and DefaultValue, this falls back to null when the member has no
            // AmbientValueAttribute, so callers must check for null.
            var member = en.GetType().GetMember(en.ToString());
            if (member != null && member.Length > 0)
            {
                var objs = member[0].GetCustomAttributes(typeof(AmbientValueAttribute), false);
                if (objs != null && objs.Length > 0)
                {
                    for (int i = 0; i < objs.Length; i++)
                    {
                        if (objs[i] is AmbientValueAttribute)
                        {
                            return ((AmbientValueAttribute)objs[i]).Value;
                        }
                    }
                }
            }
            return null;
        }
        /// <summary>
        /// 将文本转换成标题大小写格式格式化后的字符串
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ConvertToUpper(this string str)
        {
            // Title-cases using the current thread's culture, so results depend on the calling
            // thread; TextInfo.ToTitleCase leaves words that are entirely upper case unchanged,
            // e.g. "hello WORLD" becomes "Hello WORLD".
            return Thread.CurrentThread.CurrentCulture.TextInfo.ToTitleCase(str);
        }
        #region 对象克隆
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static T Clone<T>(this T RealObject)
        {
            // Makes a deep copy by binary-serializing the whole object graph into memory and
            // reading it back; every type in the graph must be serializable or Serialize throws.
            using (Stream objectStream = new MemoryStream())
            {
                BinaryFormatter formatter = new BinaryFormatter();
                formatter.Serialize(objectStream, RealObject);
                // Rewinds the stream so Deserialize reads from the first byte written rather than
                // from the end.
                objectStream.Seek(0, SeekOrigin.Begin);
                return (T)formatter.Deserialize(objectStream);
            }
        }
        #endregion
        #region 数据转化
        /// <summary>
        /// 将DataTable里的内容赋值到list对应的成员变量里，返回list
        /// </summary>
        /// <typeparam name="T">list的类</typeparam>
        /// <param name="data">DataTable的对象</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<T> ToEntityList<T>(this DataTable data)
        {
            var list = new List<T>();
            // Properties come from the generic T, not from any runtime subtype, and one T is
            // created per row, so T needs a public parameterless constructor.
            var P = typeof(T).GetProperties();//得到所有属性
            foreach (DataRow dr in data.Rows)
            {
                T t = Activator.CreateInstance<T>();
                foreach (PropertyInfo pi in P)
                {
                    // A property is filled only when a column has its exact name and it has a
                    // setter; other properties keep their constructor values, and DBNull cells are
                    // skipped so they leave the default too.
                    if (data.Columns.Contains(pi.Name) && pi.CanWrite)
                    {
                        object value = dr[pi.Name];
                        if (value != DBNull.Value)
                        {
                            string pName = pi.PropertyType.Name;

                            // For Nullable<X> the Convert method name comes from X, e.g. an int?
                            // property uses "Int32", so the fallback call becomes Convert.ToInt32.
                            if (pi.PropertyType.IsGenericType && pi.PropertyType.GetGenericTypeDefinition() == typeof(Nullable<>))
                            {
                                pName = pi.PropertyType.GetGenericArguments()[0].Name;
                            }

                            // Chooses how to assign: a value already of the target type is set
                            // directly; enums are parsed from strings or built from numbers; Guids
                            // are parsed from the value's text; anything else goes through
                            // Convert.To<TypeName>, e.g. a decimal cell for an int property goes
                            // through Convert.ToInt32, and a type with no such Convert method
                            // makes InvokeMember throw.
                            Type pType = Nullable.GetUnderlyingType(pi.PropertyType) ?? pi.PropertyType;
                            if (pType.IsInstanceOfType(value))
                                pi.SetValue(t, value, null);
                            else if (pType.IsEnum)
                                pi.SetValue(t, value is string ? Enum.Parse(pType, (string)value) : Enum.ToObject(pType, value), null);
                            else if (pType == typeof(Guid))
                                pi.SetValue(t, new Guid(value.ToString()), null);
                            else
                                pi.SetValue(t, typeof(Convert).InvokeMember(string.Format("To{0}", pName), BindingFlags.Static | BindingFlags.Public | BindingFlags.InvokeMethod, null, null, new object[] { value }), null);
                        }
                    }
                }
                list.Add(t);
            }
            return list;
        }
        /// <summary>
        /// 将 实体对象转换成一个字符串
        /// </summary>
        /// <typeparam name="T">指定实体对象</typeparam>
        /// <param name="obj">对象</param>
        /// <param name="lgnorePropertys">忽略字段</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ToLogString<T>(this T obj, params string[] lgnorePropertys)
        {
            // Reads properties of the generic T, so only members declared on the static type
            // appear even if obj is a subtype.
            PropertyInfo[] props = typeof(T).GetProperties();
            string sLog = string.Empty;
            if (obj == null)
            {
                return sLog;
            }
            foreach (PropertyInfo r in props)
            {
                // Only value-type and string properties are written, one "Name:value\r\n" line
                // each, e.g. "Age:3\r\n"; other class-typed properties and names listed in
                // lgnorePropertys are left out, and a null obj gives an empty string.
                if (!r.PropertyType.IsClass || r.PropertyType == typeof(string))
                {
                    if (lgnorePropertys.Length == 0 || !lgnorePropertys.Contains(r.Name))
                    {
                        sLog += string.Format("{0}:{1}\r\n", r.Name, r.GetValue(obj, null));
                    }
                }
            }
            return sLog;
        }
        /// <summary>
        /// 将List转换成DataTable
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="entitys">List</param>
        /// <param name="columns">列名，Key是属性名(支持属性转换)，Value是列名</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DataTable ToDataTable<T>(this List<T> entitys, Dictionary<string, string> columns = null)
        {
            // An empty or null list throws here, so ExportExcel also throws for an empty list.
            if (entitys == null || entitys.Count < 1)
            {
                throw new Exception("需转换的集合为空");
            }
            //取出第一个实体的所有Propertie
            Type entityType = entitys[0].GetType();
            PropertyInfo[] entityProperties = entityType.GetProperties();

            //生成DataTable的structure
            var exCount = 0;
            DataTable dt = new DataTable();
            // With no column map, each property that is a value type, a string or another
            // non-class type becomes a column named after it, skipping class-typed properties and
            // the two ObjectContext types; columns added by name only hold string values, so
            // values are stored as text.
            if (columns == null || columns.Count == 0)
            {
                for (int i = 0; i < entityProperties.Length; i++)
                {
                    if (entityProperties[i].PropertyType.IsClass && entityProperties[i].PropertyType != typeof(String)
                        || entityProperties[i].PropertyType == typeof(System.Data.Entity.Core.Objects.ObjectContext)
                        || entityProperties[i].PropertyType == typeof(System.Data.Entity.Core.Objects.ObjectContextOptions))
                    {
                        exCount++;
                        continue;
                    }
                    dt.Columns.Add(entityProperties[i].Name);
                }
            }
            else
            {
                // With a map, columns follow the dictionary's enumeration order and are named by
                // the map's Value; keys that match no property create no column.
                foreach (var col in columns)
                {
                    for (int i = 0; i < entityProperties.Length; i++)
                    {
                        if (entityProperties[i].Name == col.Key)
                        {
                            dt.Columns.Add(columns[entityProperties[i].Name]);
                        }
                    }
                }
            }
            foreach (T entity in entitys)
            {
                // 检查所有的的实体都为同一类型
                if (entity.GetType() != entityType)
                {
                    throw new Exception("要转换的集合元素类型不一致");
                }
                // Values are placed by position, so the loops below must skip exactly the same
                // properties, in the same order, as the column-building loops above; otherwise
                // values land in the wrong columns or overflow the array.
                object[] entityValues = null;
                entityValues = new object[dt.Columns.Count];
                int forCount = 0;
                if (columns == null || columns.Count == 0)
                {
                    for (int i = 0; i < entityProperties.Length; i++)
                    {
                        if (!(entityProperties[i].PropertyType.IsClass && entityProperties[i].PropertyType != typeof(String)))
                        {
                            if (entityProperties[i].PropertyType != typeof(System.Data.Entity.Core.Objects.ObjectContext)
                                && entityProperties[i].PropertyType != typeof(System.Data.Entity.Core.Objects.ObjectContextOptions))
                            {
                                entityValues[forCount] = entityProperties[i].GetValue(entity, null);
                                forCount++;
                            }
                        }
                    }
                }
                else
                {
                    foreach (var col in columns)
                    {
                        for (int i = 0; i < entityProperties.Length; i++)
                        {
                            if (col.Key == entityProperties[i].Name)
                            {
                                // 数据库存储的数据还是得保留之前的格式，主要对身份证号，手机号等由数字组成的字符串，这里需要处理
                                if (col.Key == "PersonCardID" || col.Key.ToLower() == "mobile" || col.Key == "CardldNo" || col.Key == "TelPhone")
                                {
                                    entityValues[forCount] = entityProperties[i].GetValue(entity, null) + "\t";
                                }
                                else
                                {
                                    entityValues[forCount] = entityProperties[i].GetValue(entity, null);
                                }
                                forCount++;
                            }
                        }
                    }
                }
                // Rows.Add requires the array length to equal the column count, which holds
                // because both were built from the same property filter.
                dt.Rows.Add(entityValues);
            }
            return dt;
        }
        /// <summary>
        /// 导出Excel
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="list">List</param>
        /// <param name="fileName">导出文件文件名 -无需填写.xls</param>
        /// <param name="columns">字段名称 eg：new Dictionary&lt;string, string&gt;{ { "Age", "年龄" }, { "SEXdesc", "性别" },};</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ExportExcel<T>(this List<T> list, string fileName, Dictionary<string, string> columns = null)
        {
            // The file name gets the local time appended in yyyyMMddHHmmss form (14 digits), so
            // repeated exports get different names; the exported table is exactly the one
            // ToDataTable builds from the column map.
            NPOIExcelHelper.ExportByWeb(list.ToDataTable(columns), "", $"{fileName}{DateTime.Now.ToString("yyyyMMddHHmmss")}");
        }
        #region Distinct通用去重处理
        /// <summary>
        /// 去重
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <typeparam name="V"></typeparam>
        /// <param name="source"></param>
        /// <param name="keySelector"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static IEnumerable<T> Distinct<T, V>(this IEnumerable<T> source, Func<T, V> keySelector)
        {
            // Delegates to LINQ Distinct with a comparer that Equality<T>.CreateComparer builds
            // from the key selector, so items are judged by their selected keys; as with LINQ
            // Distinct, the first item for each key is kept.
            return source.Distinct(Equality<T>.CreateComparer(keySelector));
        }

        /// <summary>
        /// 去重
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <typeparam name="V"></typeparam>
        /// <param name="source"></param>
        /// <param name="keySelector"></param>
        /// <param name="comparer"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static IEnumerable<T> Distinct<T, V>(this IEnumerable<T> source,
                                                      Func<T, V> keySelector,
                                                      IEqualityComparer<V> comparer)
        {
            // Same as the overload above, but the supplied comparer decides whether two keys are
            // equal, e.g. a case-insensitive string comparer.
            return source.Distinct(Equality<T>.CreateComparer(keySelector,
                                        comparer));
        }
        #endregion
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static IOrderedQueryable<T> OrderBy<T>(this IQueryable<T> source,
                                               string property, bool isAscdening)
        {
            Type type = typeof(T);

            // Builds the lambda x => x.Property at run time so a query can be sorted by a property
            // named in a string; the name must match a public property exactly or GetProperty
            // returns null and Expression.Property throws.
            ParameterExpression arg = Expression.Parameter(type, "x");
            Expression expr = arg;
            PropertyInfo pi = type.GetProperty(property);
            expr = Expression.Property(expr, pi);
            type = pi.PropertyType;

            // The key type is the property's own type, so the lambda is Func<T, PropertyType> and
            // matches the generic OrderBy signature without boxing.
            Type delegateType = typeof(Func<,>).MakeGenericType(typeof(T), type);
            LambdaExpression lambda = Expression.Lambda(delegateType, expr, arg);

            object result;
            // The filter picks the Queryable overload with two generic arguments and two
            // parameters, i.e. the one without an IComparer; Single works because only one
            // overload fits, and the generic definition is then closed over T and the property
            // type before invoking it on the source.
            if (isAscdening)
                result = typeof(Queryable).GetMethods().Single(
                        method => method.Name == "OrderBy"
                                && method.IsGenericMethodDefinition
                                && method.GetGenericArguments().Length == 2
                                && method.GetParameters().Length == 2)
                        .MakeGenericMethod(typeof(T), type)
                        .Invoke(null, new object[] { source, lambda });
            else
                result = typeof(Queryable).GetMethods().Single(
                        method => method.Name == "OrderByDescending"
                                && method.IsGenericMethodDefinition
                                && method.GetGenericArguments().Length == 2
                                && method.GetParameters().Length == 2)
                        .MakeGenericMethod(typeof(T), type)
                        .Invoke(null, new object[] { source, lambda });
            return (IOrderedQueryable<T>)result;
        }
        #region 获取表Save函数返回的错误信息
        /// <summary>
        /// 获取表Save函数返回的错误信息
        /// </summary>
        /// <param name="ex">捕获的异常</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetMessage(this DbEntityValidationException ex)
        {
            // Writes one line per validation failure across all failing entities, naming the
            // property, the entity's runtime type name and the error text.
            StringBuilder builder = new StringBuilder();
            //提取不能验证的属性
            string schemaErrors = "";
            foreach (DbEntityValidationResult items in ex.EntityValidationErrors)
            {
                foreach (DbValidationError validationError in items.ValidationErrors)
                {
                    schemaErrors = string.Format("column[{0}] for table entitie:{1} error message:{2}", validationError.PropertyName, items.Entry.Entity.GetType().Name, validationError.ErrorMessage);
                    builder.AppendLine(schemaErrors);
                }
            }
            return builder.ToString();
        }
        /// <summary>
        /// 获取表Save函数返回的错误信息
        /// </summary>
        /// <param name="ex">捕获的异常</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetMessage(this System.Data.Entity.Infrastructure.DbUpdateException ex)
        {
            StringBuilder builder = new StringBuilder();
            string message = "";
            // Takes the message of the first exception in the chain that has no inner exception,
            // checking at most three levels; a chain four or more levels deep matches no branch
            // and leaves the message empty.
            if (ex.InnerException == null)
            {
                message = message + ex.Message + "--->";
            }
            else if (ex.InnerException.InnerException == null)
            {
                message = message + ex.InnerException.Message + "--->";
            }
            else if (ex.InnerException.InnerException.InnerException == null)
            {
                message = message + ex.InnerException.InnerException.Message + "--->";
            }
            builder.Append(message);
            return builder.ToString();
        }
        #endregion


        /// <summary>
        /// 扩展方法将 object 转化成 Guid 转化不成功返回默认值defaultValue
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Guid? ToNullOrGuid(this object obj, Guid? defaultValue = null)
        {
            try 
            {
                // The text form of obj goes to the Guid constructor; any exception from conversion
                // or parsing, e.g. for "not-a-guid", is swallowed and defaultValue, null unless
                // given, is returned.
                return new Guid(obj.ObjToString(""));
            }
            catch
            {
                return defaultValue;
            }
        }

        /// <summary>
        /// 扩展方法将 object 转化成 Guid 转化不成功返回默认值defaultValue
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="defaultValue"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Guid ToGuid(this object obj, Guid defaultValue)
        {
            try
            {
                // Same parsing as ToNullOrGuid, but the result is non-nullable, so the caller must
                // supply the fallback, e.g. Guid.Empty.
                return new Guid(obj.ObjToString(""));
            }
            catch (Exception)
            {
                return defaultValue;
            }
        }
        #endregion
    }
}
