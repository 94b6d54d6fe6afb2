/*
 * Describes one custom step between repair states, pairing current and next state ids with
 * ordering, default, enabled and reminder settings.
 */
namespace ZalbeRio.Data
{
    public partial class TRepairStateCustom
    {
        public int CustomStateId { get; set; }
        public int CurrentStateId { get; set; }
        public int NextStateId { get; set; }
        public bool IsDefault { get; set; }
        public int DisplayOrder { get; set; }
        public int RemindHours { get; set; }
        public bool IsRemind { get; set; }
        public bool Enabled { get; set; }
    }
}
