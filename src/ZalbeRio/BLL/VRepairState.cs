/*
 * Holds one repair-flow state record as settable properties with no behaviour; the empty
 * constructor assigns nothing, so each value starts at its type default (0, false, null,
 * DateTime.MinValue).
 */
using ZalbeRio.Common;
using System;

namespace ZalbeRio.BLL
{
    /// <summary>
    /// 返修流程BLL
    /// </summary>
    public class VRepairState
    {
        public VRepairState()
        {
        }

        public int StateId { get; set; }
        public string StateName { get; set; }
        public int StreamId { get; set; }
        public bool IsSystem { get; set; }
        public bool Enabled { get; set; }
        public DateTime UpdatedDt { get; set; }
        public string UpdatedUser { get; set; }
        public int DisplayOrder { get; set; }
        public int ParentId { get; set; }
        public int CheckCRK { get; set; }
        public string StreamName { get; set; }
        public string ShortStreamName { get; set; }
        public string CustomInfo { get; set; }
        public int ObjectType { get; set; }
        public int CustomStateId { get; set; }
        /// <summary>
        /// CurrentStateId and NextStateId are plain ints; nothing here links them to StateId or
        /// checks that they name real states.
        /// </summary>
        public int CurrentStateId { get; set; }
        public int NextStateId { get; set; }
        public bool IsDefault { get; set; }
        public int RemindHours { get; set; }
        public bool IsRemind { get; set; }

    }
}
