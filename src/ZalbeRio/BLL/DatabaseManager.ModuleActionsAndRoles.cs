/*
 * Copies table rows from a source context into a target context and reports each outcome as a
 * ReturnInfo: code 1 for success, or -1 with an error text. Each copy method reads every source
 * row into a list, creates a new entity for each row with the listed fields copied, then commits
 * with one SaveChanges call on the target. AddTRole instead inserts one fixed role and stores its
 * key in the shared static RoleId. AddTRoleModuleActionMapping reads RoleId, so AddTRole must run
 * first for the mappings to point at that role.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ZalbeRio.Data;
using ZalbeRio.BLL;
using ZalbeRio.Common;

namespace ZalbeRio.BLL
{
    /// <summary>
    /// 数据库管理类
    /// </summary>
    public partial class DatabaseManager : BaseManager
    {
        #region TModuleItemCode

        /// <summary>
        /// 添加TModuleItemCode数据
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static ReturnInfo AddTModuleItemCode(ServiceDBEntities srcContext, ServiceDBEntities context)
        {
            List<TModuleItemCode> entityList = null; //NOTE: srcContext 用于读取，避免与插入时连接混乱

            // ToList runs the query to the end here, so every source row is in memory before any
            // insert begins. If the source table is empty, the loop adds nothing and the count
            // check below compares against 0.
            entityList = srcContext.TModuleItemCode
                .Select(p => p)
                .ToList();

            foreach (var item in entityList)
            {
                // Only the fields assigned below are copied. Other columns, including keys, take
                // whatever values Create and the target database give them.
                TModuleItemCode entity = context.TModuleItemCode.Create();
                entity.ModuleId=item.ModuleId;
                entity.Title=item.Title;
                entity.FixNo=item.FixNo;
                entity.Length=item.Length;
                entity.NewNo=item.NewNo;
                entity.UpdatedDt=item.UpdatedDt;
                context.TModuleItemCode.Add(entity);
            }

            try
            {
                // SaveChanges returns the number of entries written, so success needs exactly one
                // write per source row. For 5 source rows, a return of 5 gives (1, ""). Any other
                // pending change on the target context makes the count differ and gives ERR_0008.
                if (context.SaveChanges() == entityList.Count)
                {
                    return new ReturnInfo(1, "");
                }
                else
                {
                    return new ReturnInfo(-1, "ERR_0008");
                }
            }
            catch (Exception ex)
            {
                // Only the save is guarded. An exception while reading the source or creating
                // entities reaches the caller instead of becoming a ReturnInfo.
                return new ReturnInfo(-1, ex.GetError());
            }
        }


        #endregion

        #region TSetting

        /// <summary>
        /// 添加TSetting数据
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static ReturnInfo AddTSetting(ServiceDBEntities srcContext, ServiceDBEntities context)
        {
            List<TSetting> entityList = null; //NOTE: srcContext 用于读取，避免与插入时连接混乱

            entityList = srcContext.TSetting
                .Select(p => p)
                .ToList();

            foreach (var item in entityList)
            {
                TSetting entity = context.TSetting.Create();
                entity.Name=item.Name;
                entity.Value=item.Value;
                context.TSetting.Add(entity);
            }

            try
            {
                if (context.SaveChanges() == entityList.Count)
                {
                    return new ReturnInfo(1, "");
                }
                else
                {
                    return new ReturnInfo(-1, "ERR_0008");
                }
            }
            catch (Exception ex)
            {
                return new ReturnInfo(-1, ex.GetError());
            }
        }


        #endregion

        #region TModuleAction

        /// <summary>
        /// 添加TModuleAction数据
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static ReturnInfo AddTModuleAction(ServiceDBEntities srcContext, ServiceDBEntities context)
        {
            List<TModuleAction> entityList = null; //NOTE: srcContext 用于读取，避免与插入时连接混乱

            entityList = srcContext.TModuleAction
                .Select(p => p)
                .ToList();

            foreach (var item in entityList)
            {
                TModuleAction entity = context.TModuleAction.Create();
                // Only MId and ActionId are copied; ModuleActionId is not set here.
                entity.MId=item.MId;
                entity.ActionId=item.ActionId;
                context.TModuleAction.Add(entity);
            }

            try
            {
                if (context.SaveChanges() == entityList.Count)
                {
                    return new ReturnInfo(1, "");
                }
                else
                {
                    return new ReturnInfo(-1, "ERR_0008");
                }
            }
            catch (Exception ex)
            {
                return new ReturnInfo(-1, ex.GetError());
            }
        }


        #endregion

        #region TRole

        /// <summary>
        /// 添加TRole数据
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static ReturnInfo AddTRole(ServiceDBEntities context)
        {
            try
            {
                // The role is built from constant values rather than copied, so this method takes
                // only the target context.
                TRole entity = context.TRole.Create();
                entity.RoleName="超级管理员";
                entity.Enabled = true;
                entity.IsSystem = true;
                context.TRole.Add(entity);
                // The save is inside the try, so if it throws, the method returns -1 and RoleId
                // keeps its earlier value.
                int i = context.SaveChanges();
                // RoleId is read from the entity after SaveChanges, so a key the database assigns
                // during the save is picked up. AddTRoleModuleActionMapping later puts this value
                // on every mapping row.
                RoleId = entity.RoleId;
                if(i>0){ return new ReturnInfo(1, ""); }
                else
                {
                    RoleId = entity.RoleId;
                    return new ReturnInfo(1, "");
                }

            }
            catch (Exception ex)
            {
                return new ReturnInfo(-1, ex.GetError());
            }
        }


        #endregion

        #region TRoleModuleActionMapping

        /// <summary>
        /// 添加TRoleModuleActionMapping数据
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static ReturnInfo AddTRoleModuleActionMapping(ServiceDBEntities srcContext, ServiceDBEntities context)
        {
            // Mappings are built from the source TModuleAction rows, one per action, so the role
            // gets every module action present in the source.
            List<TModuleAction> entityList = null; //NOTE: srcContext 用于读取，避免与插入时连接混乱

            entityList = srcContext.TModuleAction
                .Select(p => p)
                .ToList();

            foreach (var item in entityList)
            {
                TRoleModuleActionMapping entity = context.TRoleModuleActionMapping.Create();
                // RoleId is the shared static written by AddTRole. If that method has not run,
                // this is whatever value RoleId held before.
                entity.RoleId = RoleId;
                entity.ModuleActionId=item.ModuleActionId;
                context.TRoleModuleActionMapping.Add(entity);
            }

            try
            {
                // As in the other copy methods, one written mapping is expected per source module
                // action.
                if (context.SaveChanges() == entityList.Count)
                {
                    return new ReturnInfo(1, "");
                }
                else
                {
                    return new ReturnInfo(-1, "ERR_0008");
                }
            }
            catch (Exception ex)
            {
                return new ReturnInfo(-1, ex.GetError());
            }
        }


        #endregion

        #region TToolBar

        /// <summary>
        /// 添加TToolBar数据
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static ReturnInfo AddTToolBar(ServiceDBEntities srcContext, ServiceDBEntities context)
        {
            List<TToolBar> entityList = null; //NOTE: srcContext 用于读取，避免与插入时连接混乱

            entityList = srcContext.TToolBar
                .Select(p => p)
                .ToList();

            foreach (var item in entityList)
            {
                // Name, Title, both image fields and Tip are assigned directly from the source
                // row.
                TToolBar entity = context.TToolBar.Create();
                entity.Name=item.Name;
                entity.Title=item.Title;
                entity.SmallImage=item.SmallImage;
                entity.LargeImage=item.LargeImage;
                entity.Tip=item.Tip;
                context.TToolBar.Add(entity);
            }

            try
            {
                if (context.SaveChanges() == entityList.Count)
                {
                    return new ReturnInfo(1, "");
                }
                else
                {
                    return new ReturnInfo(-1, "ERR_0008");
                }
            }
            catch (Exception ex)
            {
                // Save failures come back as -1 with the text from GetError, not as an exception.
                return new ReturnInfo(-1, ex.GetError());
            }
        }


        #endregion
    }
}
