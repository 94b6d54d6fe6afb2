namespace ZalbeRio.BLL
{
    /// <summary>
    /// 模块窗体的构造参数（TModule.FormParameters）
    /// </summary>
    public enum frmParameter
    {
        /// <summary>
        /// 无参数
        /// </summary>
        None = 0,

        /// <summary>
        /// 以模块编号为参数
        /// </summary>
        Default = 1
    }
}
