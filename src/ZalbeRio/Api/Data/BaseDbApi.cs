/*
 * Stores a numeric customer id and a string customer key as read-write properties with no checks,
 * so zero, negative or null values are kept and returned exactly as given.
 */
namespace ZalbeRio.Api.Data
{
    using System.Runtime.CompilerServices;

    public partial class BaseDBApi
    {
        /// <summary>
        /// Holds the value of SoftwareCustomerId and is zero until it is set.
        /// </summary>
        private int inw;
        /// <summary>
        /// Holds the value of SoftwareCustomerKey and is null until it is set.
        /// </summary>
        private string inx;

        /// <summary>
        /// NoInlining stops the JIT from inlining this member, so each call stays a separate frame.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public BaseDBApi()
        {
        }

        public int SoftwareCustomerId
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.inw;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.inw = value;
            }
        }

        public string SoftwareCustomerKey
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.inx;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.inx = value;
            }
        }
    }
}
