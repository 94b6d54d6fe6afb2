using System;
using System.Collections.Generic;
using System.Linq;
using ZalbeRio.Common;
using ZalbeRio.Data;


namespace ZalbeRio.BLL
{
    public partial class DatabaseManager : BaseManager
    {
        #region 移植原始库数据

        #region 故障状态
        /// <summary>
        /// 转移TRepairState数据
        /// 
        /// TRepairState
        /// </summary>
        public static ReturnInfo AddTRepairState(ServiceDBEntities srcContext, ServiceDBEntities context)
        {
            var date = DateTime.Now;
			List<TRepairState> items = srcContext.TRepairState.Select(c => c).ToList();
            foreach (var item in items)
            {
                var tobj = context.TRepairState.Create();

                tobj.SubjectId = item.SubjectId;
                tobj.SubjectName = item.SubjectName;
                tobj.Note = item.Note;
                tobj.FormId = item.FormId;
				tobj.PID = item.PID;
				tobj.Visible = item.Visible;
                tobj.SortIndex = item.SortIndex;
                tobj.AddBy = item.AddBy;
				tobj.AddTime = date;
                tobj.UpdateBy = item.UpdateBy;
                tobj.SubjectId = item.SubjectId;

                context.TRepairState.Add(tobj);
            }

            try
            {
                if (context.SaveChanges() == items.Count)
                {
                    return new ReturnInfo(ReturnState.Success, string.Empty);
                }
                else
                {                    
                    return new ReturnInfo(ReturnState.Fail, strNoData);
                }
            }
            catch (Exception ex)
            {
                return new ReturnInfo(ReturnState.Fail, ex.Message);
            }
        }

        /// <summary>
        /// 转移TRepairState扩展数据
        /// 
        /// TRepairStateCustom
        /// </summary>
        public static ReturnInfo AddTRepairStateCustom(ServiceDBEntities srcContext, ServiceDBEntities context)
        {
            List<TRepairStateCustom> items = srcContext.TRepairStateCustom.Select(c => c).ToList();
            foreach (var item in items)
            {
                var tobj = context.TRepairStateCustom.Create();

                tobj.SubjectId = item.SubjectId;
                tobj.CustomerId = item.CustomerId;
                tobj.Note = item.Note;
                tobj.IsDisabled = item.IsDisabled;
                tobj.OrderCode = item.OrderCode;
                tobj.CreateBy = item.CreateBy;
                tobj.CreateByName = item.CreateByName;
                tobj.CreateDate = item.CreateDate;
                tobj.LastEditBy = item.LastEditBy;
                tobj.LastEditByName = item.LastEditByName;
                tobj.LastEditDate = item.LastEditDate;

                context.TRepairStateCustom.Add(tobj);
            }

            try
            {
                if (context.SaveChanges() == items.Count)
                {
                    return new ReturnInfo(ReturnState.Success, string.Empty);
                }
                else
                {
                    return new ReturnInfo(ReturnState.Fail, strNoData);
                }
            }
            catch (Exception ex)
            {
                return new ReturnInfo(ReturnState.Fail, ex.Message);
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
            var date = DateTime.Now;

            List<TGrid> items = srcContext.TGrid.Select(c => c).ToList();
            foreach (var item in items)
            {
                var tobj = context.TGrid.Create();

                tobj.SubjectId = item.SubjectId;
                tobj.SubjectName = item.SubjectName;
                tobj.SortIndex = item.SortIndex;
                tobj.GridId = item.GridId;
                tobj.OutOfOrder = item.OutOfOrder;

                tobj.UseStateId = item.UseStateId.HasValue ? item.UseStateId : null;

                tobj.SubjectId = item.SubjectId;

				tobj.BugTypeId = item.BugTypeId.HasValue ? item.BugTypeId : null;

                tobj.StartTime = item.StartTime;
                tobj.ActionCombine = item.ActionCombine;
                tobj.FissionRadius = item.FissionRadius;

                context.TGrid.Add(tobj);
            }

            try
            {
                if (context.SaveChanges() == items.Count)
                {
                    return new ReturnInfo(ReturnState.Success, string.Empty);
                }
                else
                {
                    return new ReturnInfo(ReturnState.Fail, strNoData);
                }
            }
            catch (Exception ex)
            {
                return new ReturnInfo(ReturnState.Fail, ex.Message);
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
            List<TAction> items = srcContext.TAction.Select(c => c).ToList();
            foreach (var item in items)
            {
                var tobj = context.TAction.Create();

                tobj.SubjectId = item.SubjectId;
                tobj.ActionCode = item.ActionCode;
                tobj.ActionName = item.ActionName;
                tobj.SortIndex = item.SortIndex;
                tobj.Visible = item.Visible;
                tobj.IsSystem = item.IsSystem;

                context.TAction.Add(tobj);
            }

            try
            {
                if (context.SaveChanges() == items.Count)
                {
                    return new ReturnInfo(ReturnState.Success, string.Empty);
                }
                else
                {
                    return new ReturnInfo(ReturnState.Fail, strNoData);
                }
            }
            catch (Exception ex)
            {
                return new ReturnInfo(ReturnState.Fail, ex.Message);
            }
        }
        #endregion
    }
}
