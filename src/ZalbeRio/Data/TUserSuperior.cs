namespace ZalbeRio.Data
{
    using System;
    
    /// <summary>
    /// 用户的上级（按层级）
    /// </summary>
    public class TUserSuperior
    {
        public int Id { get; set; }
        public int UserId { get; set; }
        public int SuperiorId { get; set; }
        public int SuperiorTypeId { get; set; }
        public int Level { get; set; }
    }
}
