/*
 * Holds one client machine record with its hardware identifiers, machine name, last public and
 * private IP addresses, serial number, timestamps and login count, as plain settable properties
 * with no logic.
 */
namespace ZalbeRio.Data
{
    using System;
    
    public partial class TUserClient
    {
        public int ClientId { get; set; }
        public string CPUID { get; set; }
        public string MainBoardID { get; set; }
        public string MacAddress { get; set; }
        public string DiskDriveID { get; set; }
        public string MachineName { get; set; }
        public string LastIPAddressPublic { get; set; }
        public string LastIPAddressPrivate { get; set; }
        public string SerialNumber { get; set; }
        /// <summary>
        /// These are non-nullable DateTime values, so an unset timestamp reads as DateTime.MinValue
        /// rather than null.
        /// </summary>
        public System.DateTime CreatedDt { get; set; }
        public System.DateTime UpdatedDt { get; set; }
        public int LoginCount { get; set; }
        public bool IsUpdateGrid { get; set; }
    }
}
