/*
 * Top-level menu entity with a name, title, enabled flag, SubCount and DisplayOrder, owning a
 * collection of TMenuGroup children.
 */
namespace ZalbeRio.Data
{
    using System.Collections.Generic;
    
    public class TMainMenu
    {
        /// <summary>
        /// Starts the group set empty rather than null.
        /// </summary>
        public TMainMenu()
        {
            this.TMenuGroup = new HashSet<TMenuGroup>();
        }
    
        public int MenuId { get; set; }
        public string Name { get; set; }
        public string Title { get; set; }
        public bool Enabled { get; set; }
        public int SubCount { get; set; }
        public int DisplayOrder { get; set; }
    
        public virtual ICollection<TMenuGroup> TMenuGroup { get; set; }
    }
}
