using System;
using System.Collections.Generic;

namespace ZalbeRio.Data
{
    /// <summary>
    /// 用户 表(WUser)
    /// </summary>
    public class WUser : WBaseEntity
    {
        /// <summary>
        /// 部门Id
        /// </summary>
        public List<int> DepartmentId { get; set; }

        /// <summary>
        /// 用户Id
        /// </summary>
        public int UserId { get; set; }
        /// <summary>
        /// 用户编号
        /// </summary>
        public string UserCode { get; set; }
        /// <summary>
        /// 用户名称
        /// </summary>
        public string UserName { get; set; }
        /// <summary>
        /// 性别（1：男 2：女）
        /// </summary>
        public byte? Gender { get; set; }
        /// <summary>
        /// 手机
        /// </summary>
        public string Mobile { get; set; }
        /// <summary>
        /// 电话
        /// </summary>
        public string Tel { get; set; }
        /// <summary>
        /// 籍贯
        /// </summary>
        public string Hometown { get; set; }
        /// <summary>
        /// 身份证
        /// </summary>
        public string IDCard { get; set; }
        /// <summary>
        /// 离职
        /// </summary>
        public Boolean? IsDimission { get; set; }
        /// <summary>
        /// 是否有效
        /// </summary>
        public Boolean? Enabled { get; set; }

        /// <summary>
        /// 用户 表(WUser)
        /// </summary>
        public WUser()
        { }
    }
}
