/*
 * Reminder record for a product and serial number, holding its reminder time, creator and creation
 * time, and an enabled flag.
 */
using System;
using System.Transactions;

namespace ZalbeRio.BLL
{
    public class VProductRemind : VBaseEntity
    {
        public string ProductGuid { get; set; }
        public string ProductName { get; set; }
        public int RId { get; set; }
        public string SerialNumber { get; set; }
        public DateTime RemindDt { get; set; }
        public DateTime CreatedDt { get; set; }
        public string CreatedUser { get; set; }
        /// <summary>
        /// Disabled reminders keep their data.
        /// </summary>
        public bool Enabled { get; set; }

    }
}
