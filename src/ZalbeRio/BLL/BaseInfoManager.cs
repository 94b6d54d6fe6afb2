/*
 * Reads and edits rows of the TBaseInfo table through the shared DbContextHelper.InsDbContext.
 * Rows are grouped by a module id and listed with the highest DisplayOrder first. Queries project
 * rows into VBaseInfo, VPaySubject or MyListItem, then run them with ToList or FirstOrDefault.
 * Writes that may make a row the default first save it with IsDefault false, then pass its module
 * id and InfoId to UpdateDefault. Bulk enabling, deleting and display-order changes go to
 * BaseManager overloads, given a table name, an id column and the ids.
 */
using ZalbeRio.Common;
using ZalbeRio.Data;
using System;
using System.Collections.Generic;

using System.Linq;

namespace ZalbeRio.BLL
{
	public class BaseInfoManager : BaseManager
	{
		public BaseInfoManager():base()
		{

		}
		/// <summary>
		/// The query is not run here; each caller adds its own filters, and the whole query runs in
		/// the database when it is materialized.
		/// </summary>
		public static IQueryable<VBaseInfo> ToTable{
			get{
				return from s in DbContextHelper.InsDbContext.TBaseInfo select new VBaseInfo { Code = s.Code, DisplayOrder = s.DisplayOrder, Enabled = s.Enabled, InfoId = s.InfoId, InfoName = s.InfoName, IsEdit = s.IsEdit, ModuleId = s.ModuleId,IsDefault=s.IsDefault};
			}		
		}
		public static List<VBaseInfo> GetList(string moduleId)
		{
			// Descending order puts larger values first, so rows with DisplayOrder 5, 0 and 2 come
			// back as 5, 2, 0.
			var q = ToTable.Where(k => k.ModuleId == moduleId).OrderByDescending(k => k.DisplayOrder);
			return q.ToList();
		}
		/// <summary>
		/// For pay-subject rows, Code holds the subject id: AddPaySubject stores subjectId there,
		/// while Add stores 0.
		/// </summary>
		public static List<VPaySubject> GetPaySubjectList(string moduleId, int subjectId)
		{
			var q = (from s in DbContextHelper.InsDbContext.TBaseInfo
					 where s.ModuleId == moduleId && s.Code == subjectId
					 orderby s.DisplayOrder descending
					 select new VPaySubject { Code = s.Code, InfoId = s.InfoId, InfoName = s.InfoName, Enabled = s.Enabled, IsDefault = s.IsDefault });
			return q.ToList();
		}
		/// <summary>
		/// Converts the business type with GetValue and uses the int overload, which always looks
		/// in the ModuleID.PaySubject module.
		/// </summary>
		public static List<MyListItem> GetPaySubjectListItem(BusinessType bType)
		{
			return GetPaySubjectListItem(bType.GetValue());
		}
		public static List<MyListItem> GetPaySubjectListItem(int subjectId)
		{
			var q = (from s in DbContextHelper.InsDbContext.TBaseInfo
					 where s.ModuleId == ModuleID.PaySubject && s.Code == subjectId
					 orderby s.DisplayOrder descending
					 select new MyListItem { Value = s.InfoId, Name = s.InfoName, IsDefault = s.IsDefault });
			return q.ToList();
		}
		public static VBaseInfo GetBaseInfoById(int infoId)
		{
			var q = ToTable.Where(k => k.InfoId == infoId);
			return q.FirstOrDefault();
		}
		/// <summary>
		/// Searches every module, so a name used in two modules returns whichever row comes first;
		/// the two-argument overload limits the search to one module.
		/// </summary>
		public static VBaseInfo GetBaseInfoByName(string infoName)
		{

			var q = ToTable.Where(k => k.InfoName == infoName);
			return q.FirstOrDefault();
		}
		public static VBaseInfo GetBaseInfoByName(string moduleId, string infoName)
		{
			var q = ToTable.Where(k => k.ModuleId == moduleId && k.InfoName == infoName);
			return q.FirstOrDefault();
		}
		public static List<MyListItem> GetListItem(string moduleId, bool? enabled = null)
		{
			var q = from s in DbContextHelper.InsDbContext.TBaseInfo
					where s.ModuleId == moduleId && (!enabled.HasValue || s.Enabled == enabled.Value)
					orderby s.DisplayOrder descending
					select new MyListItem { Value = s.InfoId, Name = s.InfoName, IsDefault = s.IsDefault };
			return q.ToList();

		}

		public static MyListItem GetDefaultItem(string moduleId)
		{
			// Only enabled rows count. A default row sorts first because true orders above false
			// when descending, and DisplayOrder breaks ties. Returns null when the module has no
			// enabled row, and IsDefault is left unset on the result.
			var q = ToTable.Where(k => k.ModuleId == moduleId && k.Enabled == true).OrderByDescending(k => k.IsDefault).ThenByDescending(k=>k.DisplayOrder)

				.Select(k => new MyListItem { Value = k.InfoId, Name = k.InfoName }).FirstOrDefault();
			return q;

		}
		public static ReturnInfo Update(int infoId, string infoName, bool enabled, bool isDefault)
		{
			ReturnInfo result;
			try
			{

				ServiceDBEntities db = DbContextHelper.InsDbContext;
				var item = db.TBaseInfo.FirstOrDefault(k => k.InfoId == infoId);
				item.InfoName = infoName;
				item.Enabled = enabled;
				// The flag is cleared on every save and set again only through UpdateDefault, so
				// passing isDefault false drops this row's default flag.
				item.IsDefault = false;
				 int effectcount = db.SaveChanges();
			   
				if (isDefault)
				{
					
					UpdateDefault(item.ModuleId, infoId);
				}
				// effectcount counts only the save above, not any rows that UpdateDefault changes.
				result = new ReturnInfo(effectcount, "");
				 
			}
			catch(Exception ex)
			{
				// An exception from the lookup, the save or UpdateDefault becomes -1 with the
				// exception message.
				result = new ReturnInfo(-1, ex.Message);
			}
		
			 return result;

			
		}
		/// <summary>
		/// Unlike the overload above, this leaves Enabled unchanged and lets exceptions reach the
		/// caller.
		/// </summary>
		public static int Update(int infoId, string infoName, bool isDefault)
		{
			int result;
			
				ServiceDBEntities db = DbContextHelper.InsDbContext;
				var item = db.TBaseInfo.FirstOrDefault(k => k.InfoId == infoId);
				item.InfoName = infoName;
				item.IsDefault = false;
				result = db.SaveChanges();

				if (isDefault)
				{
				
					UpdateDefault(item.ModuleId, infoId);
				}
				return result;
		}
		
		public static int UpdateEnabled(List<int> infoId, bool enabled)
		{
			return UpdateEnabled(Tables.T_BaseInfo, Params.BaseInfo.InfoId, infoId, enabled);
		}
		
		public static int UpdateDefault(string moduleId, int infoId)
		{
			return UpdateDefault(moduleId, Tables.T_BaseInfo, Params.BaseInfo.InfoId, infoId);
		}
		public static int UpdateDisplayOrder(int infoId, int displayOrder)
		{
			return UpdateDisplayOrder(Tables.T_BaseInfo, Params.BaseInfo.InfoId, infoId, displayOrder);
		}

		/// <summary>
		/// Adds one to DisplayOrder, which moves the row one place earlier in descending lists; for
		/// example, 3 becomes 4.
		/// </summary>
		public static ReturnInfo UpdateDisplayOrder(int infoId)
		{
			ReturnInfo result;
			try
			{

				ServiceDBEntities db = DbContextHelper.InsDbContext;
				var item = db.TBaseInfo.FirstOrDefault(k => k.InfoId == infoId);
				if (item == null)
				{
					result = new ReturnInfo(-1, "操作失败，该项不存在");
				}
				else
				{
					item.DisplayOrder = item.DisplayOrder + 1;
					db.SaveChanges();
					result = new ReturnInfo(1, "");
				}
			}
			catch (Exception ex)
			{
				result = new ReturnInfo(-1, ex.Message);
			}
			return result;
		}

		/// <summary>
		/// New rows are editable (IsEdit true) and have Code 0. UpdateDefault runs only when the
		/// insert saved at least one row.
		/// </summary>
		public static ReturnInfo Add(string moduleId, string infoName, bool enabled, bool isDefault = false, int displayOrder = 0)
		{
			ServiceDBEntities db = DbContextHelper.InsDbContext;
			var item = db.TBaseInfo.Create();
			item.InfoName = infoName;
			item.ModuleId = moduleId;
			item.DisplayOrder = displayOrder;
			item.Enabled = enabled;
			item.IsEdit = true;
			item.IsDefault = false;
			item.Code = 0;
			db.TBaseInfo.Add(item);
			
			int effectcount = db.SaveChanges();
			if (effectcount > 0 && isDefault)
			{
				UpdateDefault(item.ModuleId, item.InfoId);
			}
			return new ReturnInfo(effectcount, "");
		}
		/// <summary>
		/// Pay-subject rows start enabled and not editable, and store subjectId in Code. Any
		/// exception returns -1.
		/// </summary>
		public static int AddPaySubject(int subjectId, string desc, string moduleId, bool isDefault)
		{
			try
			{
				ServiceDBEntities db = DbContextHelper.InsDbContext;
				var item = db.TBaseInfo.Create();
				item.InfoName = desc;
				item.ModuleId = moduleId;
				item.DisplayOrder = 0;
				item.Enabled = true;
				item.IsEdit = false;
				item.IsDefault = false;
				item.Code = subjectId;
				db.TBaseInfo.Add(item);

				int effectcount = db.SaveChanges();
				if (effectcount > 0 && isDefault)
				{

					UpdateDefault(item.ModuleId, item.InfoId);
				}
				return effectcount;

			}catch{
				return -1;
			}
		}
		public static int Delete(List<int> infoId)
		{
			return Delete(Tables.T_BaseInfo, Params.BaseInfo.InfoId, infoId);
		}
		/// <summary>
		/// True when a different row (another InfoId) in the same module with the same Code already
		/// uses the name. Excluding infoId keeps a row being renamed from matching itself.
		/// </summary>
		public static bool ExistsName(string moduleId, int code, int infoId, string infoName)
		{
			ServiceDBEntities db = DbContextHelper.InsDbContext;
			return db.TBaseInfo.Where(k => k.ModuleId == moduleId && k.Code == code && k.InfoId != infoId && k.InfoName == infoName).Count() > 0;
		}

		/// <summary>
		/// Makes the same check without the Code condition.
		/// </summary>
		public static bool ExistsName(string moduleId,  int infoId, string infoName)
		{
			ServiceDBEntities db = DbContextHelper.InsDbContext;
			return db.TBaseInfo.Where(k => k.ModuleId == moduleId && k.InfoId != infoId && k.InfoName == infoName).Count() > 0;
		
		}

	}
}
