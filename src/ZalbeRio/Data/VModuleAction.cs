/*
 * Extends TAction with module name and id, an action id and an optional parent id.
 */
namespace ZalbeRio.Data
{
    public class VModuleAction : TAction
    {
        public string ModuleName { get; set; }
        public string ModuleId { get; set; }
        public int ModuleActionId { get; set; }
        /// <summary>
        /// Null means no parent id is set.
        /// </summary>
        public int? ParentId { get; set; }
    }

}
