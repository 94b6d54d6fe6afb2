namespace RaldeRel
{
    /// <summary>
    /// 授权信息中的字段名
    /// </summary>
    public static class FieldDatas
    {
        /// <summary>
        /// 授权客户编号
        /// </summary>
        public const string RegeditCustomerID = "RegeditCustomerID";
    }
}
