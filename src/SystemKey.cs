namespace RaldeRel
{
    /// <summary>
    /// 软件授权用的密钥。
    /// 密钥归软件厂商所有，不在源代码中：这里没有任何密钥，加密狗和授权文件的内容都解不开，
    /// 授权检查只放行试用版（见 RegHelper.IsReg）。
    /// </summary>
    public static class SystemKey
    {
        /// <summary>
        /// 授权文件(License.cfg)的加密密钥
        /// </summary>
        public static readonly string FileKey = string.Empty;

        /// <summary>
        /// 授权信息的分段密钥，以"-"分隔
        /// </summary>
        public static readonly string LicenseKey = string.Empty;

        /// <summary>
        /// 本机序列号的密钥
        /// </summary>
        public static readonly string REGKey = string.Empty;

        /// <summary>
        /// 本机授权码的密钥前缀
        /// </summary>
        public static readonly string REGKey1 = string.Empty;
    }
}
