namespace RaldeRel
{
    /// <summary>
    /// 权限树节点的图标（CtrlHelper.IcoImages中的键）
    /// </summary>
    public static class ModuleAction
    {
        /// <summary>
        /// 帐户
        /// </summary>
        public const string User = nameof(ResImage.User);

        /// <summary>
        /// 角色
        /// </summary>
        public const string Role = nameof(ResImage.UserGroup);
    }
}
