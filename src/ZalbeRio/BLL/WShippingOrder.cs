/*
 * Holds one shipping order as mutable data on top of the inherited base entity: a list of shop
 * ids, a company id and name, an order code, address, telephone, consignee, sender and an integer
 * product stream. Each property reads or writes its backing field directly, with no checks or side
 * effects. So null strings, a null list and any int value pass through unchanged, and the
 * properties can be set in any order.
 */
namespace ZalbeRio.BLL {
    public partial class WShippingOrder : ZalbeRio.Data.WBaseEntity {
        
        /// <summary>
        /// Starts null because the constructor doesn't create a list. The setter stores the
        /// caller's list reference and the getter returns that same instance, so adding or removing
        /// ids through either one changes what the other sees.
        /// </summary>
        private System.Collections.Generic.List<int> shopId;
        
        /// <summary>
        /// Defaults to 0 until set; nothing here checks that it matches CompanyName.
        /// </summary>
        private int companyId;
        
        private string companyName;
        
        private string orderCode;
        
        private string address;
        
        private string tel;
        
        private string consignee;
        
        private string sender;
        
        /// <summary>
        /// Kept as a plain int with no range check, so negative values are stored as given.
        /// </summary>
        private int productStream;

        public System.Collections.Generic.List<int> ShopId {
            // NoInlining stops the JIT from inlining this accessor, so every read or write stays a
            // real method call; every other accessor in the class carries the same attribute.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return this.shopId;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                this.shopId = value;
            }
        }
        
        public int CompanyId {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return this.companyId;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                this.companyId = value;
            }
        }
        
        public string CompanyName {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return this.companyName;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                this.companyName = value;
            }
        }
        
        public string OrderCode {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return this.orderCode;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                this.orderCode = value;
            }
        }
        
        public string Address {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return this.address;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                this.address = value;
            }
        }
        
        public string Tel {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return this.tel;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                this.tel = value;
            }
        }
        
        public string Consignee {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return this.consignee;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                this.consignee = value;
            }
        }
        
        public string Sender {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return this.sender;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                this.sender = value;
            }
        }
        
        public int ProductStream {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return this.productStream;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                this.productStream = value;
            }
        }
        
        /// <summary>
        /// Leaves every field at its default (null for the strings and the list, 0 for the ints)
        /// after the base class's parameterless constructor runs. Callers must assign ShopId before
        /// adding to it.
        /// </summary>
        public WShippingOrder() {
        }
    }
}
