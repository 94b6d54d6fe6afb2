/*
 * Middle menu level: a group tied to its main menu through MenuId and the TMainMenu reference, and
 * owning a set of TGroupModule entries.
 */
namespace ZalbeRio.Data
{
    using System.Collections.Generic;
    
    public class TMenuGroup
    {
        /// <summary>
        /// Starts the module set empty rather than null.
        /// </summary>
        public TMenuGroup()
        {
            this.TGroupModule = new HashSet<TGroupModule>();
        }
    
        public int GroupId { get; set; }
        public int MenuId { get; set; }
        public string Name { get; set; }
        public string Title { get; set; }
        public bool Enabled { get; set; }
        public int SubCount { get; set; }
        public int DisplayOrder { get; set; }
    
        public virtual ICollection<TGroupModule> TGroupModule { get; set; }
        public virtual TMainMenu TMainMenu { get; set; }
    }
}
