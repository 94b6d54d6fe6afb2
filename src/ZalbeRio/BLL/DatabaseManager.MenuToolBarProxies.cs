/*
 * Gives the DatabaseManager class small static accessors that take their target as a plain object.
 * Each accessor casts it to a concrete entity, collection or library type, then reads or writes
 * one member or makes one call. The targets are role-action mappings, toolbars and their form
 * mappings, main menus, menu groups, group modules, navigation menus and warehouses, plus helpers
 * for StringBuilder text, SQL execution, reflection handles and LINQ expression nodes. Every
 * accessor is marked NoInlining, so the JIT keeps each as a separate call rather than folding it
 * into its caller. They share no state apart from NowDt, and none relies on call order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Reflection;
using System.Linq.Expressions;
using System.Data.Entity;
using System.Data.Entity.Infrastructure;
using log4net;

using ZalbeRio.Data;
using ZalbeRio.DBM;
using System.Data.SqlClient;
using System.Runtime.CompilerServices;

namespace ZalbeRio.BLL
{
    public partial class DatabaseManager : BaseManager
    {  
        /// <summary>
        /// Writes the role id on a role-module-action mapping. The int arrives already typed, so
        /// only the target is cast. A target that is not a TRoleModuleActionMapping throws
        /// InvalidCastException before anything is assigned, and a null target throws
        /// NullReferenceException at the member access.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetMappingRoleId(object obj, int s)
        {
            ((TRoleModuleActionMapping)obj).RoleId = s;
        }

        /// <summary>
        /// Returns the TId stored on the toolbar entity as it stands. Nothing here checks that the
        /// entity has been saved or that the id is nonzero, so a new, unsaved toolbar may report
        /// its default value.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetToolBarId(object obj)
        {
            return ((TToolBar)obj).TId;
        }

        /// <summary>
        /// The language forbids assigning through an unboxed value type, so TToolBar must be a
        /// reference type. The write therefore lands on the caller's own object, not on a copy.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolBarId(object obj, int s)
        {
            ((TToolBar)obj).TId = s;
        }

        /// <summary>
        /// String-valued getters return object, so callers receive the Title reference without a
        /// cast of their own. A null Title comes back as null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetToolBarTitle(object obj)
        {
            return ((TToolBar)obj).Title;
        }

        /// <summary>
        /// Casting a null s to string gives null, so passing null clears the title. A non-string
        /// argument, such as a boxed int, throws InvalidCastException instead of being turned into
        /// text.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolBarTitle(object obj, object s)
        {
            ((TToolBar)obj).Title = (string)s;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetToolBarName(object obj)
        {
            return ((TToolBar)obj).Name;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolBarName(object obj, object s)
        {
            ((TToolBar)obj).Name = (string)s;
        }

        /// <summary>
        /// SmallImage and LargeImage are separate string properties. Reading or writing one never
        /// touches the other, so callers that change a toolbar's images must set both.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetToolBarSmallImage(object obj)
        {
            return ((TToolBar)obj).SmallImage;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolBarSmallImage(object obj, object s)
        {
            ((TToolBar)obj).SmallImage = (string)s;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetToolBarLargeImage(object obj)
        {
            return ((TToolBar)obj).LargeImage;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolBarLargeImage(object obj, object s)
        {
            ((TToolBar)obj).LargeImage = (string)s;
        }

        /// <summary>
        /// Tip is read and written like the other string members. It is handed over by reference
        /// and is not trimmed or checked.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetToolBarTip(object obj)
        {
            return ((TToolBar)obj).Tip;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolBarTip(object obj, object s)
        {
            ((TToolBar)obj).Tip = (string)s;
        }

        /// <summary>
        /// The cast needs exactly List&lt;TToolBar&gt;. An array, another IList, or a List of a
        /// type derived from TToolBar fails with InvalidCastException even if it holds toolbars,
        /// because generic lists are invariant. For example, a list of three toolbars gives 3 and
        /// an empty list gives 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetToolBarCount(object obj)
        {
            return ((List<TToolBar>)obj).Count;
        }

        /// <summary>
        /// From here the accessors target TToolBarFormMapping. Title, ModuleId and DTip travel as
        /// object and are cast to string on write. TId, ColIndex, BarType, ParentId and Alignment
        /// are plain ints, so no unboxing happens.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetFormMappingTitle(object obj)
        {
            return ((TToolBarFormMapping)obj).Title;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFormMappingTitle(object obj, object s)
        {
            ((TToolBarFormMapping)obj).Title = (string)s;
        }

        /// <summary>
        /// The mapping's TId is its own int property. Setting it on a mapping does not change any
        /// TToolBar, and reading it does not look a toolbar up.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetFormMappingToolBarId(object obj)
        {
            return ((TToolBarFormMapping)obj).TId;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFormMappingToolBarId(object obj, int s)
        {
            ((TToolBarFormMapping)obj).TId = s;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetFormMappingModuleId(object obj)
        {
            return ((TToolBarFormMapping)obj).ModuleId;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFormMappingModuleId(object obj, object s)
        {
            ((TToolBarFormMapping)obj).ModuleId = (string)s;
        }

        /// <summary>
        /// ColIndex, BarType, ParentId and Alignment are stored exactly as given. No range or sign
        /// check happens here, so a negative or out-of-range index reaches the entity unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetFormMappingColIndex(object obj)
        {
            return ((TToolBarFormMapping)obj).ColIndex;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFormMappingColIndex(object obj, int s)
        {
            ((TToolBarFormMapping)obj).ColIndex = s;
        }

        /// <summary>
        /// BeginGroup is a plain bool flag on the mapping. Its getter and setter pass the value
        /// through with no conversion.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool GetFormMappingBeginGroup(object obj)
        {
            return ((TToolBarFormMapping)obj).BeginGroup;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFormMappingBeginGroup(object obj, bool s)
        {
            ((TToolBarFormMapping)obj).BeginGroup = s;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetFormMappingBarType(object obj)
        {
            return ((TToolBarFormMapping)obj).BarType;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFormMappingBarType(object obj, int s)
        {
            ((TToolBarFormMapping)obj).BarType = s;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetFormMappingDTip(object obj)
        {
            return ((TToolBarFormMapping)obj).DTip;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFormMappingDTip(object obj, object s)
        {
            ((TToolBarFormMapping)obj).DTip = (string)s;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetFormMappingParentId(object obj)
        {
            return ((TToolBarFormMapping)obj).ParentId;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFormMappingParentId(object obj, int s)
        {
            ((TToolBarFormMapping)obj).ParentId = s;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetFormMappingAlignment(object obj)
        {
            return ((TToolBarFormMapping)obj).Alignment;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFormMappingAlignment(object obj, int s)
        {
            ((TToolBarFormMapping)obj).Alignment = s;
        }

        /// <summary>
        /// Like the toolbar count, this needs a List&lt;TToolBarFormMapping&gt; exactly. For
        /// example, a list with two mappings gives 2.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetFormMappingCount(object obj)
        {
            return ((List<TToolBarFormMapping>)obj).Count;
        }

        /// <summary>
        /// Returns what Append returns, which is the same builder that was passed in, so calls can
        /// be chained. A null s appends nothing. For example, a builder holding "ab" with s = "c"
        /// ends up holding "abc", and that same builder is returned.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object AppendText(object obj, object s)
        {
            return ((StringBuilder)obj).Append((string)s);
        }

        /// <summary>
        /// Passes both strings to Helper.ExecSql in the order given and returns its bool unchanged.
        /// What the two strings mean, and what true or false reports, is decided by ExecSql. A null
        /// helper throws NullReferenceException before anything runs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool ExecHelperSql(object obj, object s, object ss)
        {
            return ((Helper)obj).ExecSql((string)s, (string)ss);
        }

        /// <summary>
        /// Resolves a method from its method handle together with its declaring type's handle. The
        /// type handle lets a method of a generic type be resolved for one closed type, which the
        /// single-handle overload rejects with ArgumentException. The result is a MethodBase typed
        /// as object, so callers that need a MethodInfo must cast it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetMethodFromHandle(RuntimeMethodHandle s, RuntimeTypeHandle ss)
        {
            return System.Reflection.MethodBase.GetMethodFromHandle(s, ss);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object CallExpression(object s, object ss, object sss)
        {
            // A null first argument makes the node a static method call. The count and types of
            // the argument expressions must match the method's parameters, or Expression.Call
            // throws ArgumentException at build time rather than when the tree runs.
            return Expression.Call((Expression)s, (MethodInfo)ss, (Expression[])sss);
        }

        /// <summary>
        /// For a bool operand the node is logical negation, and for an integer operand it is
        /// bitwise complement. For example, wrapping a bool-typed call node from CallExpression
        /// gives a predicate body that is true wherever that call returns false.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object NotExpression(object s)
        {
            return Expression.Not((Expression)s);
        }

        /// <summary>
        /// The TMainMenu accessors pass ids, order and counts as int, Enabled as bool, and Name and
        /// Title as object cast to string.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetMainMenuId(object obj)
        {
            return ((TMainMenu)obj).MenuId;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetMainMenuId(object obj, int s)
        {
            ((TMainMenu)obj).MenuId = s;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetMainMenuName(object obj)
        {
            return ((TMainMenu)obj).Name;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetMainMenuName(object obj, object s)
        {
            ((TMainMenu)obj).Name = (string)s;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetMainMenuTitle(object obj)
        {
            return ((TMainMenu)obj).Title;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetMainMenuTitle(object obj, object s)
        {
            ((TMainMenu)obj).Title = (string)s;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool GetMainMenuEnabled(object obj)
        {
            return ((TMainMenu)obj).Enabled;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetMainMenuEnabled(object obj, bool s)
        {
            ((TMainMenu)obj).Enabled = s;
        }

        /// <summary>
        /// SubCount is a stored number, not a computed one. Setting it adds or removes no child
        /// entries, so keeping it in step with the real children is up to the caller.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetMainMenuSubCount(object obj)
        {
            return ((TMainMenu)obj).SubCount;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetMainMenuSubCount(object obj, int s)
        {
            ((TMainMenu)obj).SubCount = s;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetMainMenuDisplayOrder(object obj)
        {
            return ((TMainMenu)obj).DisplayOrder;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetMainMenuDisplayOrder(object obj, int s)
        {
            ((TMainMenu)obj).DisplayOrder = s;
        }

        /// <summary>
        /// Needs a List&lt;TMainMenu&gt; exactly. Any other collection type fails the cast.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetMainMenuCount(object obj)
        {
            return ((List<TMainMenu>)obj).Count;
        }

        /// <summary>
        /// A TMenuGroup holds both its own GroupId and a MenuId. The two setters are independent,
        /// so assigning one leaves the other as it was.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetMenuGroupId(object obj)
        {
            return ((TMenuGroup)obj).GroupId;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetMenuGroupId(object obj, int s)
        {
            ((TMenuGroup)obj).GroupId = s;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetMenuGroupMenuId(object obj)
        {
            return ((TMenuGroup)obj).MenuId;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetMenuGroupMenuId(object obj, int s)
        {
            ((TMenuGroup)obj).MenuId = s;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetMenuGroupName(object obj)
        {
            return ((TMenuGroup)obj).Name;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetMenuGroupName(object obj, object s)
        {
            ((TMenuGroup)obj).Name = (string)s;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetMenuGroupTitle(object obj)
        {
            return ((TMenuGroup)obj).Title;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetMenuGroupTitle(object obj, object s)
        {
            ((TMenuGroup)obj).Title = (string)s;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool GetMenuGroupEnabled(object obj)
        {
            return ((TMenuGroup)obj).Enabled;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetMenuGroupEnabled(object obj, bool s)
        {
            ((TMenuGroup)obj).Enabled = s;
        }

        /// <summary>
        /// As on main menus, the group's SubCount is only stored here and never counted.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetMenuGroupSubCount(object obj)
        {
            return ((TMenuGroup)obj).SubCount;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetMenuGroupSubCount(object obj, int s)
        {
            ((TMenuGroup)obj).SubCount = s;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetMenuGroupDisplayOrder(object obj)
        {
            return ((TMenuGroup)obj).DisplayOrder;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetMenuGroupDisplayOrder(object obj, int s)
        {
            ((TMenuGroup)obj).DisplayOrder = s;
        }

        /// <summary>
        /// Needs a List&lt;TMenuGroup&gt; exactly. Any other collection type fails the cast.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetMenuGroupCount(object obj)
        {
            return ((List<TMenuGroup>)obj).Count;
        }

        /// <summary>
        /// TGroupModule has only setters here. ModuleId is a string, while GroupId and DisplayOrder
        /// are ints.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetGroupModuleModuleId(object obj, object s)
        {
            ((TGroupModule)obj).ModuleId = (string)s;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetGroupModuleGroupId(object obj, int s)
        {
            ((TGroupModule)obj).GroupId = s;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetGroupModuleDisplayOrder(object obj, int s)
        {
            ((TGroupModule)obj).DisplayOrder = s;
        }

        /// <summary>
        /// Unlike the other count helpers, this one casts to the non-generic IList, so any list or
        /// array passes. For example, an array of five group modules gives 5, and a null target
        /// throws NullReferenceException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetGroupModuleEntryCount(object obj)
        {
            return ((System.Collections.IList)obj).Count;
        }

        /// <summary>
        /// TNavigationMenu carries its own Id and a ParentId as ints. Assigning ParentId changes
        /// only this entry and checks neither that the parent exists nor that no cycle forms.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetNavigationMenuId(object obj)
        {
            return ((TNavigationMenu)obj).Id;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetNavigationMenuId(object obj, int s)
        {
            ((TNavigationMenu)obj).Id = s;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetNavigationMenuParentId(object obj)
        {
            return ((TNavigationMenu)obj).ParentId;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetNavigationMenuParentId(object obj, int s)
        {
            ((TNavigationMenu)obj).ParentId = s;
        }

        /// <summary>
        /// ModuleId, Code, Name and Title on a navigation menu are independent strings. Each setter
        /// accepts null and rejects non-string arguments with InvalidCastException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetNavigationMenuModuleId(object obj)
        {
            return ((TNavigationMenu)obj).ModuleId;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetNavigationMenuModuleId(object obj, object s)
        {
            ((TNavigationMenu)obj).ModuleId = (string)s;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetNavigationMenuCode(object obj)
        {
            return ((TNavigationMenu)obj).Code;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetNavigationMenuCode(object obj, object s)
        {
            ((TNavigationMenu)obj).Code = (string)s;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetNavigationMenuName(object obj)
        {
            return ((TNavigationMenu)obj).Name;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetNavigationMenuName(object obj, object s)
        {
            ((TNavigationMenu)obj).Name = (string)s;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetNavigationMenuTitle(object obj)
        {
            return ((TNavigationMenu)obj).Title;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetNavigationMenuTitle(object obj, object s)
        {
            ((TNavigationMenu)obj).Title = (string)s;
        }

        /// <summary>
        /// Image and SelectedImage are separate properties, so updating one leaves the other
        /// unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetNavigationMenuImage(object obj)
        {
            return ((TNavigationMenu)obj).Image;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetNavigationMenuImage(object obj, object s)
        {
            ((TNavigationMenu)obj).Image = (string)s;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetNavigationMenuSelectedImage(object obj)
        {
            return ((TNavigationMenu)obj).SelectedImage;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetNavigationMenuSelectedImage(object obj, object s)
        {
            ((TNavigationMenu)obj).SelectedImage = (string)s;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetNavigationMenuDisplayOrder(object obj)
        {
            return ((TNavigationMenu)obj).DisplayOrder;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetNavigationMenuDisplayOrder(object obj, int s)
        {
            ((TNavigationMenu)obj).DisplayOrder = s;
        }

        /// <summary>
        /// SubCount is stored as given. Nothing here derives it from the entries that name this
        /// menu as their parent.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetNavigationMenuSubCount(object obj)
        {
            return ((TNavigationMenu)obj).SubCount;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetNavigationMenuSubCount(object obj, int s)
        {
            ((TNavigationMenu)obj).SubCount = s;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool GetNavigationMenuEnabled(object obj)
        {
            return ((TNavigationMenu)obj).Enabled;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetNavigationMenuEnabled(object obj, bool s)
        {
            ((TNavigationMenu)obj).Enabled = s;
        }

        /// <summary>
        /// IsTotal is a bare bool flag. Its getter and setter pass the value through unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool GetNavigationMenuIsTotal(object obj)
        {
            return ((TNavigationMenu)obj).IsTotal;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetNavigationMenuIsTotal(object obj, bool s)
        {
            ((TNavigationMenu)obj).IsTotal = s;
        }

        /// <summary>
        /// Needs a List&lt;TNavigationMenu&gt; exactly. Any other collection type fails the cast.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetNavigationMenuCount(object obj)
        {
            return ((List<TNavigationMenu>)obj).Count;
        }

        /// <summary>
        /// Returns the Database object of an Entity Framework DbContext as object, which is the
        /// type ExecuteDatabaseSql casts its first argument to.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetContextDatabase(object obj)
        {
            return ((DbContext)obj).Database;
        }

        /// <summary>
        /// Runs raw SQL through Entity Framework and returns what ExecuteSqlCommand reports, which
        /// for plain data-changing statements is the number of rows affected. The array elements
        /// fill placeholders such as {0} and {1}, or are SqlParameter objects. For example, a
        /// DELETE with one {0} placeholder and an array holding 7 returns 1 when exactly one row
        /// matches.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int ExecuteDatabaseSql(object obj, object s, object ss)
        {
            return ((System.Data.Entity.Database)obj).ExecuteSqlCommand((string)s, (object[])ss);
        }

        /// <summary>
        /// TWarehouse has only setters here. Each string setter accepts null, which clears that
        /// field, and rejects a non-string with InvalidCastException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetWarehouseCode(object obj, object s)
        {
            ((TWarehouse)obj).WarehouseCode = (string)s;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetWarehouseName(object obj, object s)
        {
            ((TWarehouse)obj).WarehouseName = (string)s;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetWarehouseContactUser(object obj, object s)
        {
            ((TWarehouse)obj).ContactUser = (string)s;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetWarehouseMobile(object obj, object s)
        {
            ((TWarehouse)obj).Mobile = (string)s;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetWarehouseTel(object obj, object s)
        {
            ((TWarehouse)obj).Tel = (string)s;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetWarehouseFax(object obj, object s)
        {
            ((TWarehouse)obj).Fax = (string)s;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetWarehouseEmail(object obj, object s)
        {
            ((TWarehouse)obj).Email = (string)s;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetWarehouseAddress(object obj, object s)
        {
            ((TWarehouse)obj).Address = (string)s;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetWarehouseRemark(object obj, object s)
        {
            ((TWarehouse)obj).Remark = (string)s;
        }

        /// <summary>
        /// ShopId is an int stored exactly as given, with no check that the shop exists.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetWarehouseShopId(object obj, int s)
        {
            ((TWarehouse)obj).ShopId = s;
        }

        /// <summary>
        /// Setting IsDefault changes only this warehouse. Nothing here clears the flag on other
        /// warehouses, so keeping at most one default is up to the caller.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetWarehouseIsDefault(object obj, bool s)
        {
            ((TWarehouse)obj).IsDefault = s;
        }

        /// <summary>
        /// Enabled is stored as given. Disabling a warehouse here does not touch any related
        /// records.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetWarehouseEnabled(object obj, bool s)
        {
            ((TWarehouse)obj).Enabled = s;
        }

        /// <summary>
        /// Returns NowDt as it is and reads no clock of its own. Any difference from the current
        /// time comes from how NowDt is produced.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DateTime GetNow()
        {
            return NowDt;
        }
    }
}
