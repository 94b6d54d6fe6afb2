namespace ZalbeRio.Data
{
    using System;
    
    /// <summary>
    /// 客户（所属客户经理）
    /// </summary>
    public class TClient
    {
        public int ClientId { get; set; }
        public Nullable<int> UserManager { get; set; }
    }
}
