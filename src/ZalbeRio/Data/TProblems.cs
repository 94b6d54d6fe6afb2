/*
 * Plain data record for a problem entry, with title, timestamps and use count, linked to
 * TProductProblemsMapping objects.
 */
namespace ZalbeRio.Data
{
    using System;
    using System.Collections.Generic;
    
    public partial class TProblems
    {
        public TProblems()
        {
            // Starts the collection empty so new instances can add mappings without a null check.
            this.TProductProblemsMapping = new HashSet<TProductProblemsMapping>();
        }
    
        public int PId { get; set; }
        public string Title { get; set; }
        public System.DateTime UpdatedDt { get; set; }
        public System.DateTime CreatedDt { get; set; }
        public int UseTimes { get; set; }
    
        public virtual ICollection<TProductProblemsMapping> TProductProblemsMapping { get; set; }
    }
}
