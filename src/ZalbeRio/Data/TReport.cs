/*
 * Describes a stored report: its file content as raw bytes, title and display order, audit
 * timestamps and users, flags, and printer settings made of a default-printer flag and a printer
 * name.
 */
using System;

namespace ZalbeRio.Data
{
    using System;
    
    public partial class TReport
    {
        public int ReportId { get; set; }
        public string ModuleId { get; set; }
        public string ReportName { get; set; }
        public byte[] Files { get; set; }
        public string Title { get; set; }
        public int DisplayOrder { get; set; }
        /// <summary>
        /// These are non-nullable DateTime values, so an unset value reads as DateTime.MinValue.
        /// </summary>
        public System.DateTime CreatedDt { get; set; }
        public System.DateTime UpdatedDt { get; set; }
        public string CreatedUser { get; set; }
        public string UpdatedUser { get; set; }
        public bool Default { get; set; }
        public bool Enabled { get; set; }
        public bool IsSystem { get; set; }
        public bool IsDefaultPrinter { get; set; }
        public string PrinterName { get; set; }
    }
}
