namespace ZalbeRio.Data
{
    using System;
    
    /// <summary>
    /// Holds one record as plain settable properties with no validation, so any combination of
    /// values, including null strings, is accepted as assigned.
    /// </summary>
    public class TOnlineUser
    {
        public int OnlineId { get; set; }
        /// <summary>
        /// Nullable, unlike LastWorkDt, so either timestamp can be absent and callers must check
        /// HasValue before reading it.
        /// </summary>
        public Nullable<System.DateTime> LoginDt { get; set; }
        public Nullable<System.DateTime> LogOutDt { get; set; }
        public int OnlineState { get; set; }
        public string IP { get; set; }
        public string Mac { get; set; }
        public string WorkStation { get; set; }
        public string FormName { get; set; }
        public string FormTitle { get; set; }
        public int UserId { get; set; }
        public int LoginTimes { get; set; }
        public int ActionTypeId { get; set; }
        /// <summary>
        /// Not nullable, so an unassigned LastWorkDt holds DateTime.MinValue rather than null.
        /// </summary>
        public System.DateTime LastWorkDt { get; set; }
        public string UserCode { get; set; }
    }
}
