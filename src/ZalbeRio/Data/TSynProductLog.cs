/*
 * Holds one log entry with an id, a creation time, a serial number and a state GUID kept as a
 * string.
 */
namespace ZalbeRio.Data
{
    using System;
    
    public class TSynProductLog
    {
        public int SynId { get; set; }
        public System.DateTime CreatedDt { get; set; }
        public string SerialNumer { get; set; }
        public string StateGuid { get; set; }
    }
}
