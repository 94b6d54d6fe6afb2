/*
 * Static helpers let code that holds module, report, shipping-company, repair-state and
 * state-transition entities only as object read or write one property at a time, count typed
 * lists, and read an exception's message. Each helper casts its first argument to the concrete
 * entity, list or exception type, then gets or sets a single property and returns at once. String
 * and byte-array values travel as object and are cast back on write, while int, bool and DateTime
 * values keep their own types in the signatures. The helpers share no state and need no call
 * order. Every method is marked NoInlining, so the JIT keeps each one as a real call with its own
 * stack frame.
 */
using System.Collections.Generic;
using System.Data.OleDb;
using System.Runtime.CompilerServices;
using System.ServiceModel;
using System.Windows.Forms;
using log4net;
using ZalbeRio.Data;
using System;

namespace ZalbeRio.BLL
{
    public partial class DatabaseManager : BaseManager
    {
        /// <summary>
        /// Casting to TModule throws InvalidCastException when module is another type; a null
        /// module passes the cast and then throws NullReferenceException at the property read.
        /// These two outcomes hold for every entity helper in this class.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetModuleFormParameters(object module)
        {
            // The int comes back typed, so callers need no cast or unboxing, unlike the
            // object-returning string getters.
            return ((TModule)module).FormParameters;
        }

        /// <summary>
        /// The cast runs before the assignment, so a wrong argument type fails with nothing
        /// written.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetModuleFormParameters(object module, int value)
        {
            ((TModule)module).FormParameters = value;
        }

        /// <summary>
        /// HelpUrl is handed back as object, so a caller must cast it to string again; a null URL
        /// comes back as null without an error.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetModuleHelpUrl(object module)
        {
            return ((TModule)module).HelpUrl;
        }

        /// <summary>
        /// Casting value to string lets null through and stores it. A non-string such as a boxed
        /// int throws InvalidCastException, and HelpUrl keeps its old value.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetModuleHelpUrl(object module, object value)
        {
            ((TModule)module).HelpUrl = (string)value;
        }

        /// <summary>
        /// Plain bool read; false and true are passed through unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool GetModuleEditFlag(object module)
        {
            return ((TModule)module).EditFlag;
        }

        /// <summary>
        /// Stores the flag exactly as given; there is no check against the module's other flags.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetModuleEditFlag(object module, bool value)
        {
            ((TModule)module).EditFlag = value;
        }

        /// <summary>
        /// Hands back ParentId as an int with no lookup of the parent module.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetModuleParentId(object module)
        {
            return ((TModule)module).ParentId;
        }

        /// <summary>
        /// No range check here: zero, a negative number or an id with no matching module is stored
        /// as given.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetModuleParentId(object module, int value)
        {
            ((TModule)module).ParentId = value;
        }

        /// <summary>
        /// IsCenter is read directly from the cast module.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool GetModuleIsCenter(object module)
        {
            return ((TModule)module).IsCenter;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetModuleIsCenter(object module, bool value)
        {
            ((TModule)module).IsCenter = value;
        }

        /// <summary>
        /// MenuId is returned unchanged; nothing here checks that a menu with this id exists.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetModuleMenuId(object module)
        {
            return ((TModule)module).MenuId;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetModuleMenuId(object module, int value)
        {
            ((TModule)module).MenuId = value;
        }

        /// <summary>
        /// IsAuthority is read straight off the module with no further logic.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool GetModuleIsAuthority(object module)
        {
            return ((TModule)module).IsAuthority;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetModuleIsAuthority(object module, bool value)
        {
            ((TModule)module).IsAuthority = value;
        }

        /// <summary>
        /// The cast needs exactly List&lt;TModule&gt;. List&lt;T&gt; is not variant, so a
        /// List&lt;object&gt; holding modules, or a List&lt;TReport&gt;, throws
        /// InvalidCastException. An empty list returns 0, and a list of three modules returns 3.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetModuleListCount(object list)
        {
            return ((List<TModule>)list).Count;
        }

        /// <summary>
        /// Any Exception subclass passes this cast because it is a reference conversion. The
        /// Message string is returned typed as object.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetExceptionMessage(object exception)
        {
            return ((Exception)exception).Message;
        }

        /// <summary>
        /// ModuleId is returned as object; its setter below casts to string, so a non-null result
        /// here is normally a string.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetReportModuleId(object report)
        {
            return ((TReport)report).ModuleId;
        }

        /// <summary>
        /// A null value is stored as null; a value of any other type throws before ModuleId is
        /// written.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetReportModuleId(object report, object value)
        {
            ((TReport)report).ModuleId = (string)value;
        }

        /// <summary>
        /// ReportName comes back as object and must be cast to string by the caller.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetReportName(object report)
        {
            return ((TReport)report).ReportName;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetReportName(object report, object value)
        {
            ((TReport)report).ReportName = (string)value;
        }

        /// <summary>
        /// Files is returned as object. Callers cast it to byte[], and a report with no stored
        /// content gives null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetReportFiles(object report)
        {
            return ((TReport)report).Files;
        }

        /// <summary>
        /// (byte[])value accepts null. A string or other non-array value throws
        /// InvalidCastException before Files changes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetReportFiles(object report, object value)
        {
            ((TReport)report).Files = (byte[])value;
        }

        /// <summary>
        /// Title is read through the same object-typed path as the other string fields.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetReportTitle(object report)
        {
            return ((TReport)report).Title;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetReportTitle(object report, object value)
        {
            ((TReport)report).Title = (string)value;
        }

        /// <summary>
        /// DisplayOrder is an int; ordering reports by it is left to the caller.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetReportDisplayOrder(object report)
        {
            return ((TReport)report).DisplayOrder;
        }

        /// <summary>
        /// Equal or negative orders are stored without complaint; uniqueness is not enforced here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetReportDisplayOrder(object report, int value)
        {
            ((TReport)report).DisplayOrder = value;
        }

        /// <summary>
        /// DateTime is a value type, so the caller gets a copy, and changing it never alters the
        /// report.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DateTime GetReportCreatedDt(object report)
        {
            return ((TReport)report).CreatedDt;
        }

        /// <summary>
        /// The timestamp is stored as passed; no conversion to local or UTC time happens here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetReportCreatedDt(object report, DateTime value)
        {
            ((TReport)report).CreatedDt = value;
        }

        /// <summary>
        /// UpdatedDt is read as a DateTime copy, like CreatedDt above.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DateTime GetReportUpdatedDt(object report)
        {
            return ((TReport)report).UpdatedDt;
        }

        /// <summary>
        /// Callers must set UpdatedDt themselves; no other helper here touches it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetReportUpdatedDt(object report, DateTime value)
        {
            ((TReport)report).UpdatedDt = value;
        }

        /// <summary>
        /// CreatedUser is returned as object holding the stored string or null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetReportCreatedUser(object report)
        {
            return ((TReport)report).CreatedUser;
        }

        /// <summary>
        /// An empty string and null are both stored as given; only a non-string value throws.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetReportCreatedUser(object report, object value)
        {
            ((TReport)report).CreatedUser = (string)value;
        }

        /// <summary>
        /// UpdatedUser is read the same way as CreatedUser.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetReportUpdatedUser(object report)
        {
            return ((TReport)report).UpdatedUser;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetReportUpdatedUser(object report, object value)
        {
            ((TReport)report).UpdatedUser = (string)value;
        }

        /// <summary>
        /// Default is a plain bool; nothing here clears it on other reports.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool GetReportDefault(object report)
        {
            return ((TReport)report).Default;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetReportDefault(object report, bool value)
        {
            ((TReport)report).Default = value;
        }

        /// <summary>
        /// Enabled is returned directly from the cast report.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool GetReportEnabled(object report)
        {
            return ((TReport)report).Enabled;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetReportEnabled(object report, bool value)
        {
            ((TReport)report).Enabled = value;
        }

        /// <summary>
        /// IsSystem is read with no extra handling.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool GetReportIsSystem(object report)
        {
            return ((TReport)report).IsSystem;
        }

        /// <summary>
        /// The setter writes IsSystem as passed, with no guard on system reports.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetReportIsSystem(object report, bool value)
        {
            ((TReport)report).IsSystem = value;
        }

        /// <summary>
        /// Only List&lt;TReport&gt; passes the cast. A List&lt;TModule&gt; or
        /// List&lt;TShippingCompany&gt; throws InvalidCastException, and an empty report list gives
        /// 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetReportListCount(object list)
        {
            return ((List<TReport>)list).Count;
        }

        /// <summary>
        /// CompanyCode is returned as object; a null company throws NullReferenceException after
        /// the cast.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetShippingCompanyCode(object company)
        {
            return ((TShippingCompany)company).CompanyCode;
        }

        /// <summary>
        /// The code is stored as passed, so duplicates or empty codes are not rejected here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetShippingCompanyCode(object company, object value)
        {
            ((TShippingCompany)company).CompanyCode = (string)value;
        }

        /// <summary>
        /// CompanyName uses the same object-in, string-stored pattern.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetShippingCompanyName(object company)
        {
            return ((TShippingCompany)company).CompanyName;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetShippingCompanyName(object company, object value)
        {
            ((TShippingCompany)company).CompanyName = (string)value;
        }

        /// <summary>
        /// ContactUser is returned as object for the caller to cast back.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetShippingCompanyContactUser(object company)
        {
            return ((TShippingCompany)company).ContactUser;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetShippingCompanyContactUser(object company, object value)
        {
            ((TShippingCompany)company).ContactUser = (string)value;
        }

        /// <summary>
        /// Mobile is a string field; no format check is made in either direction.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetShippingCompanyMobile(object company)
        {
            return ((TShippingCompany)company).Mobile;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetShippingCompanyMobile(object company, object value)
        {
            ((TShippingCompany)company).Mobile = (string)value;
        }

        /// <summary>
        /// Tel is read back as object holding the stored string or null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetShippingCompanyTel(object company)
        {
            return ((TShippingCompany)company).Tel;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetShippingCompanyTel(object company, object value)
        {
            ((TShippingCompany)company).Tel = (string)value;
        }

        /// <summary>
        /// QQ is handled exactly like the other string fields of the company.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetShippingCompanyQQ(object company)
        {
            return ((TShippingCompany)company).QQ;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetShippingCompanyQQ(object company, object value)
        {
            ((TShippingCompany)company).QQ = (string)value;
        }

        /// <summary>
        /// Address is read as object; an unset value yields null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetShippingCompanyAddress(object company)
        {
            return ((TShippingCompany)company).Address;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetShippingCompanyAddress(object company, object value)
        {
            ((TShippingCompany)company).Address = (string)value;
        }

        /// <summary>
        /// WebSite is passed through as object with no format handling.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetShippingCompanyWebSite(object company)
        {
            return ((TShippingCompany)company).WebSite;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetShippingCompanyWebSite(object company, object value)
        {
            ((TShippingCompany)company).WebSite = (string)value;
        }

        /// <summary>
        /// For a shipping company, only write helpers exist here for the four audit fields.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetShippingCompanyCreatedDt(object company, DateTime value)
        {
            ((TShippingCompany)company).CreatedDt = value;
        }

        /// <summary>
        /// The update time is stored as given; callers supply the current time.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetShippingCompanyUpdatedDt(object company, DateTime value)
        {
            ((TShippingCompany)company).UpdatedDt = value;
        }

        /// <summary>
        /// A null user name is stored as null; a non-string value throws.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetShippingCompanyCreatedUser(object company, object value)
        {
            ((TShippingCompany)company).CreatedUser = (string)value;
        }

        /// <summary>
        /// UpdatedUser is written without touching UpdatedDt, so callers set both.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetShippingCompanyUpdatedUser(object company, object value)
        {
            ((TShippingCompany)company).UpdatedUser = (string)value;
        }

        /// <summary>
        /// Remark is returned as object and may be null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetShippingCompanyRemark(object company)
        {
            return ((TShippingCompany)company).Remark;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetShippingCompanyRemark(object company, object value)
        {
            ((TShippingCompany)company).Remark = (string)value;
        }

        /// <summary>
        /// Enabled is a bool read directly from the company.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool GetShippingCompanyEnabled(object company)
        {
            return ((TShippingCompany)company).Enabled;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetShippingCompanyEnabled(object company, bool value)
        {
            ((TShippingCompany)company).Enabled = value;
        }

        /// <summary>
        /// DisplayOrder is returned as an int with no normalisation.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetShippingCompanyDisplayOrder(object company)
        {
            return ((TShippingCompany)company).DisplayOrder;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetShippingCompanyDisplayOrder(object company, int value)
        {
            ((TShippingCompany)company).DisplayOrder = value;
        }

        /// <summary>
        /// Needs an exact List&lt;TShippingCompany&gt;; any other list type throws
        /// InvalidCastException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetShippingCompanyListCount(object list)
        {
            return ((List<TShippingCompany>)list).Count;
        }

        /// <summary>
        /// StateId is returned as an int for the cast repair state.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetRepairStateId(object state)
        {
            return ((TRepairState)state).StateId;
        }

        /// <summary>
        /// The id is stored as passed, with no uniqueness check among states.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetRepairStateId(object state, int value)
        {
            ((TRepairState)state).StateId = value;
        }

        /// <summary>
        /// StateCode comes back as object and must be cast to string by the caller.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetRepairStateCode(object state)
        {
            return ((TRepairState)state).StateCode;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetRepairStateCode(object state, object value)
        {
            ((TRepairState)state).StateCode = (string)value;
        }

        /// <summary>
        /// StateName follows the same object-typed read as StateCode.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetRepairStateName(object state)
        {
            return ((TRepairState)state).StateName;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetRepairStateName(object state, object value)
        {
            ((TRepairState)state).StateName = (string)value;
        }

        /// <summary>
        /// StreamId is an int read straight from the state.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetRepairStateStreamId(object state)
        {
            return ((TRepairState)state).StreamId;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetRepairStateStreamId(object state, int value)
        {
            ((TRepairState)state).StreamId = value;
        }

        /// <summary>
        /// IsSystem is read directly; no rule is applied here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool GetRepairStateIsSystem(object state)
        {
            return ((TRepairState)state).IsSystem;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetRepairStateIsSystem(object state, bool value)
        {
            ((TRepairState)state).IsSystem = value;
        }

        /// <summary>
        /// Enabled is returned as stored.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool GetRepairStateEnabled(object state)
        {
            return ((TRepairState)state).Enabled;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetRepairStateEnabled(object state, bool value)
        {
            ((TRepairState)state).Enabled = value;
        }

        /// <summary>
        /// Only the update audit fields have helpers for repair states, and both are write-only
        /// here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetRepairStateUpdatedDt(object state, DateTime value)
        {
            ((TRepairState)state).UpdatedDt = value;
        }

        /// <summary>
        /// A null value is stored; a non-string value throws before UpdatedUser changes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetRepairStateUpdatedUser(object state, object value)
        {
            ((TRepairState)state).UpdatedUser = (string)value;
        }

        /// <summary>
        /// DisplayOrder is an int; ordering is left to the caller.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetRepairStateDisplayOrder(object state)
        {
            return ((TRepairState)state).DisplayOrder;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetRepairStateDisplayOrder(object state, int value)
        {
            ((TRepairState)state).DisplayOrder = value;
        }

        /// <summary>
        /// ParentId is returned as stored, with no check for cycles or missing parents.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetRepairStateParentId(object state)
        {
            return ((TRepairState)state).ParentId;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetRepairStateParentId(object state, int value)
        {
            ((TRepairState)state).ParentId = value;
        }

        /// <summary>
        /// CheckCRK is read as a plain int with no interpretation in this class.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetRepairStateCheckCRK(object state)
        {
            return ((TRepairState)state).CheckCRK;
        }

        /// <summary>
        /// The value is written as passed; no range is enforced here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetRepairStateCheckCRK(object state, int value)
        {
            ((TRepairState)state).CheckCRK = value;
        }

        /// <summary>
        /// ObjectType is returned as an int exactly as stored.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetRepairStateObjectType(object state)
        {
            return ((TRepairState)state).ObjectType;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetRepairStateObjectType(object state, int value)
        {
            ((TRepairState)state).ObjectType = value;
        }

        /// <summary>
        /// StreamName is read as object alongside the numeric StreamId; the two are not kept in
        /// step here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetRepairStateStreamName(object state)
        {
            return ((TRepairState)state).StreamName;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetRepairStateStreamName(object state, object value)
        {
            ((TRepairState)state).StreamName = (string)value;
        }

        /// <summary>
        /// ShortStreamName is set and read separately from StreamName, so changing one leaves the
        /// other alone.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetRepairStateShortStreamName(object state)
        {
            return ((TRepairState)state).ShortStreamName;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetRepairStateShortStreamName(object state, object value)
        {
            ((TRepairState)state).ShortStreamName = (string)value;
        }

        /// <summary>
        /// CustomInfo is returned as object holding the stored string or null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetRepairStateCustomInfo(object state)
        {
            return ((TRepairState)state).CustomInfo;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetRepairStateCustomInfo(object state, object value)
        {
            ((TRepairState)state).CustomInfo = (string)value;
        }

        /// <summary>
        /// Only List&lt;TRepairState&gt; passes; an empty list returns 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetRepairStateListCount(object list)
        {
            return ((List<TRepairState>)list).Count;
        }

        /// <summary>
        /// CurrentStateId and NextStateId are independent ints here, so a transition whose two ids
        /// are equal is not rejected.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetStateCustomCurrentStateId(object stateCustom)
        {
            return ((TRepairStateCustom)stateCustom).CurrentStateId;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetStateCustomCurrentStateId(object stateCustom, int value)
        {
            ((TRepairStateCustom)stateCustom).CurrentStateId = value;
        }

        /// <summary>
        /// NextStateId is read as stored; no check that it names an existing state.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetStateCustomNextStateId(object stateCustom)
        {
            return ((TRepairStateCustom)stateCustom).NextStateId;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetStateCustomNextStateId(object stateCustom, int value)
        {
            ((TRepairStateCustom)stateCustom).NextStateId = value;
        }

        /// <summary>
        /// IsDefault is a bool; nothing here clears it on sibling transitions.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool GetStateCustomIsDefault(object stateCustom)
        {
            return ((TRepairStateCustom)stateCustom).IsDefault;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetStateCustomIsDefault(object stateCustom, bool value)
        {
            ((TRepairStateCustom)stateCustom).IsDefault = value;
        }

        /// <summary>
        /// DisplayOrder is returned as an int with no normalisation.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetStateCustomDisplayOrder(object stateCustom)
        {
            return ((TRepairStateCustom)stateCustom).DisplayOrder;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetStateCustomDisplayOrder(object stateCustom, int value)
        {
            ((TRepairStateCustom)stateCustom).DisplayOrder = value;
        }

        /// <summary>
        /// Enabled is read straight from the cast transition.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool GetStateCustomEnabled(object stateCustom)
        {
            return ((TRepairStateCustom)stateCustom).Enabled;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetStateCustomEnabled(object stateCustom, bool value)
        {
            ((TRepairStateCustom)stateCustom).Enabled = value;
        }

        /// <summary>
        /// RemindHours is an int read as stored; it is separate from IsRemind, which is read below.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetStateCustomRemindHours(object stateCustom)
        {
            return ((TRepairStateCustom)stateCustom).RemindHours;
        }

        /// <summary>
        /// Zero or negative hours are stored as given; no range is enforced.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetStateCustomRemindHours(object stateCustom, int value)
        {
            ((TRepairStateCustom)stateCustom).RemindHours = value;
        }

        /// <summary>
        /// IsRemind is read on its own, so a true flag with zero RemindHours comes back unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool GetStateCustomIsRemind(object stateCustom)
        {
            return ((TRepairStateCustom)stateCustom).IsRemind;
        }

        /// <summary>
        /// The flag is written without touching RemindHours, so callers set both when they change
        /// reminders.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetStateCustomIsRemind(object stateCustom, bool value)
        {
            ((TRepairStateCustom)stateCustom).IsRemind = value;
        }
    }
    
}
