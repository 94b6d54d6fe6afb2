/*
 * Holds one line of an order, keyed by DetailsId and linked to its header by OrderId and the
 * TCRKOrder reference.
 */
namespace ZalbeRio.Data
{
    public class TCRKOrderDetails
    {
        public int DetailsId { get; set; }
        public int DetailsIndex { get; set; }
        public string SerialNumber { get; set; }
        public int OrderId { get; set; }
        public string DetailsRemark { get; set; }
        /// <summary>
        /// Nullable like the header's CheckState, so a single line can have no check result.
        /// </summary>
        public bool? CheckState { get; set; }
        public bool Deleted { get; set; }

        public virtual TCRKOrder TCRKOrder { get; set; }
    }
}
