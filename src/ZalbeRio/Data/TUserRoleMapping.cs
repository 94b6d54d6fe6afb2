namespace ZalbeRio.Data
{
    /// <summary>
    /// 用户角色映射
    /// </summary>
    public class TUserRoleMapping
    {
        /// <summary>
        /// 角色映射
        /// </summary>
        public int MappingId { get; set; }

        /// <summary>
        /// 角色ID
        /// </summary>
        public int RoleId { get; set; }

        /// <summary>
        /// 用户ID
        /// </summary>
        public int UserId { get; set; }

        /// <summary>
        /// 角色
        /// </summary>
        public virtual TRole TRole { get; set; }

        /// <summary>
        /// 用户
        /// </summary>
        public virtual TUser TUser { get; set; }
    }
}
