/*
 * Extends TWarehouse with three text properties (area name, shop name and warehouse type name).
 * Each is kept in its own private field with no checks, so any value, including null or empty, is
 * stored and returned as given.
 */
using ZalbeRio.Data;
using System.Windows.Forms;

namespace ZalbeRio.BLL
{
    public class VWarehouse : TWarehouse
    {
        /// <summary>
        /// The constructor does no setup beyond TWarehouse's parameterless constructor, so all
        /// three added names start as null until assigned.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public VWarehouse()
        {
        }
        private string fra;
        public string AreaName
        {
            // NoInlining stops the runtime from inlining these accessors into callers, so every
            // read or write remains a separate method call.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return fra; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { fra = value; }
        }
        private string frb;
        public string ShopName
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return frb; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { frb = value; }
        }
        private string frc;
        public string WarehouseTypeName
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return frc; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { frc = value; }
        }
    }
}
