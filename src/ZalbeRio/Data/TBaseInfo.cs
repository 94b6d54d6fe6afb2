/*
 * Holds one flat lookup entry: id, module, name, integer code, display order and enabled, editable
 * and default flags.
 */
namespace ZalbeRio.Data
{
    public class TBaseInfo
    {
        public int InfoId { get; set; }

        public string ModuleId { get; set; }

        public string InfoName { get; set; }

        public int DisplayOrder { get; set; }

        public bool Enabled { get; set; }

        public bool IsEdit { get; set; }

        public int Code { get; set; }

        public bool IsDefault { get; set; }
    }
}
