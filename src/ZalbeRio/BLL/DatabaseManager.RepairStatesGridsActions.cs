/*
 * Copies every row of four tables (TRepairState, TRepairStateCustom, TGrid and TAction) from a
 * source context into a target context, each in its own static method. Each method loads the whole
 * source table into memory, builds a new target entity per row by copying columns, and adds it to
 * the target set. A single SaveChanges call then writes the batch. The result is a ReturnInfo:
 * Success only when the number of rows written equals the number read, otherwise Fail with
 * strNoData or the exception message. The methods share no state besides the strNoData message,
 * and none calls another.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ZalbeRio.Common;
using ZalbeRio.Data;


namespace ZalbeRio.BLL
{
    public partial class DatabaseManager : BaseManager
    {
        /// <summary>
        /// 目标数据库未全部添加时的提示
        /// </summary>
        private const string strNoData = "数据未全部添加成功";

        #region 移植原始库数据

        #region 故障状态
        /// <summary>
        /// 转移TRepairState数据
        /// 
        /// TRepairState
        /// </summary>
        public static ReturnInfo AddTRepairState(ServiceDBEntities srcContext, ServiceDBEntities context)
        {
            // Captured once before the loop, so every copied row gets the same UpdatedDt instead
            // of its source value.
            var date = DateTime.Now;
			// The query runs here, outside the try block, so a failure while reading the source
			// reaches the caller as an exception rather than as a Fail result.
			List<TRepairState> items = srcContext.TRepairState.Select(c => c).ToList();
            foreach (var item in items)
            {
                // Create builds an entity for the target set but does not track it; it is written
                // only after the Add below and SaveChanges.
                var tobj = context.TRepairState.Create();

                // Key values are copied unchanged, so saving into a target that already holds the
                // same StateId values raises an exception and returns Fail.
                tobj.StateId = item.StateId;
                tobj.StateName = item.StateName;
                tobj.CustomInfo = item.CustomInfo;
                tobj.ObjectType = item.ObjectType;
				tobj.ParentId = item.ParentId;
				tobj.Enabled = item.Enabled;
                tobj.DisplayOrder = item.DisplayOrder;
                tobj.StateCode = item.StateCode;
				tobj.UpdatedDt = date;
                tobj.UpdatedUser = item.UpdatedUser;
                tobj.IsSystem = item.IsSystem;
                tobj.StreamId = item.StreamId;
                tobj.StreamName = item.StreamName;
                tobj.ShortStreamName = item.ShortStreamName;
                tobj.CheckCRK = item.CheckCRK;

                // Adding only marks the entity for insertion; nothing reaches the target database
                // until SaveChanges.
                context.TRepairState.Add(tobj);
            }

            try
            {
                // SaveChanges returns the number of entries it wrote across the whole context, so
                // other pending changes in the same context also count. For example, 5 rows read
                // and 5 written gives Success, while 4 written gives Fail. An empty source table
                // reads 0 rows and writes 0, which is Success.
                if (context.SaveChanges() == items.Count)
                {
                    return new ReturnInfo((int)ReturnState.Success, string.Empty);
                }
                else
                {                    
                    // Reached when the counts differ; the changes that SaveChanges did write stay
                    // saved.
                    return new ReturnInfo((int)ReturnState.Fail, strNoData);
                }
            }
            catch (Exception ex)
            {
                // Any save error, such as a key conflict, is turned into a Fail result that
                // carries only the exception message.
                return new ReturnInfo((int)ReturnState.Fail, ex.Message);
            }
        }

        /// <summary>
        /// 转移TRepairState扩展数据
        /// 
        /// TRepairStateCustom
        /// </summary>
        public static ReturnInfo AddTRepairStateCustom(ServiceDBEntities srcContext, ServiceDBEntities context)
        {
            // No timestamp is set here; every column listed below is copied exactly as read.
            List<TRepairStateCustom> items = srcContext.TRepairStateCustom.Select(c => c).ToList();
            foreach (var item in items)
            {
                var tobj = context.TRepairStateCustom.Create();

                tobj.CurrentStateId = item.CurrentStateId;
                tobj.NextStateId = item.NextStateId;
                tobj.IsDefault = item.IsDefault;
                tobj.Enabled = item.Enabled;
                tobj.DisplayOrder = item.DisplayOrder;
                tobj.RemindHours = item.RemindHours;
                tobj.IsRemind = item.IsRemind;

                context.TRepairStateCustom.Add(tobj);
            }

            try
            {
                // Uses the same count check as AddTRepairState, so an empty source table again
                // yields Success.
                if (context.SaveChanges() == items.Count)
                {
                    return new ReturnInfo((int)ReturnState.Success, string.Empty);
                }
                else
                {
                    return new ReturnInfo((int)ReturnState.Fail, strNoData);
                }
            }
            catch (Exception ex)
            {
                return new ReturnInfo((int)ReturnState.Fail, ex.Message);
            }
        }
        #endregion


        #region 故障表现

        /// <summary>
        /// 转移TGrid数据
        /// 
        /// TGrid
        /// </summary>
        public static ReturnInfo AddTGrid(ServiceDBEntities srcContext, ServiceDBEntities context)
        {
            // All copied grid rows share this one CreatedDt, taken before the source query runs.
            var date = DateTime.Now;

            List<TGrid> items = srcContext.TGrid.Select(c => c).ToList();
            foreach (var item in items)
            {
                var tobj = context.TGrid.Create();

                tobj.ModuleId = item.ModuleId;
                tobj.Title = item.Title;
                tobj.ColIndex = item.ColIndex;
                tobj.GridId = item.GridId;
                tobj.IsAllSetting = item.IsAllSetting;
                tobj.CustomTitle = item.CustomTitle;
                tobj.FieldsName = item.FieldsName;
                tobj.AliasesFieldsName = item.AliasesFieldsName;
                tobj.ColWidth = item.ColWidth;
                tobj.DefaultColWidth = item.DefaultColWidth;
                tobj.ColumnHeaderHAlignment = item.ColumnHeaderHAlignment;
                tobj.ColumnCellHAlignment = item.ColumnCellHAlignment;
                tobj.ColFormat = item.ColFormat;
                tobj.ColVisible = item.ColVisible;
                tobj.ColAllowEdit = item.ColAllowEdit;
                tobj.Readonly = item.Readonly;
                tobj.IsHelp = item.IsHelp;
                tobj.HelpType = item.HelpType;
                tobj.AllowEmpty = item.AllowEmpty;
                tobj.EmptyMessage = item.EmptyMessage;
                tobj.Stoped = item.Stoped;
                tobj.Frozen = item.Frozen;
                tobj.ColDataType = item.ColDataType;
                tobj.SumTitle = item.SumTitle;
                tobj.AllowShowSumRow = item.AllowShowSumRow;
                tobj.ColSortMode = item.ColSortMode;
                tobj.Editable = item.Editable;
                tobj.MultiSelect = item.MultiSelect;
                tobj.MultiSelectMode = item.MultiSelectMode;
                tobj.EditorShowMode = item.EditorShowMode;
                tobj.EditingMode = item.EditingMode;
                tobj.AllowSort = item.AllowSort;
                // CreatedDt is the only column not copied from the source row; it is replaced with
                // the time captured at the start of the method.
                tobj.CreatedDt = date;

                context.TGrid.Add(tobj);
            }

            try
            {
                if (context.SaveChanges() == items.Count)
                {
                    return new ReturnInfo((int)ReturnState.Success, string.Empty);
                }
                else
                {
                    return new ReturnInfo((int)ReturnState.Fail, strNoData);
                }
            }
            catch (Exception ex)
            {
                return new ReturnInfo((int)ReturnState.Fail, ex.Message);
            }
        }
        #endregion


        /// <summary>
        /// 转移TAction故障现象数据
        /// 
        /// TAction
        /// </summary>
        public static ReturnInfo AddTAction(ServiceDBEntities srcContext, ServiceDBEntities context)
        {
            // The whole TAction table is read into memory, including the Image column of every
            // row, before any row is added to the target.
            List<TAction> items = srcContext.TAction.Select(c => c).ToList();
            foreach (var item in items)
            {
                var tobj = context.TAction.Create();

                // ActionId is copied as-is, so a row whose key already exists in the target makes
                // the save throw and return Fail.
                tobj.ActionId = item.ActionId;
                tobj.ActionName = item.ActionName;
                tobj.DisplayOrder = item.DisplayOrder;
                tobj.Enabled = item.Enabled;
                tobj.Remark = item.Remark;
                tobj.Image = item.Image;

                context.TAction.Add(tobj);
            }

            try
            {
                if (context.SaveChanges() == items.Count)
                {
                    return new ReturnInfo((int)ReturnState.Success, string.Empty);
                }
                else
                {
                    return new ReturnInfo((int)ReturnState.Fail, strNoData);
                }
            }
            catch (Exception ex)
            {
                // As in the other methods, the whole batch goes through one SaveChanges call, so a
                // single bad row turns the result for all rows into Fail.
                return new ReturnInfo((int)ReturnState.Fail, ex.Message);
            }
        }
        #endregion
    }
}
