/*
 * Holds one repair-order list row as a bag of settable values on a subclass of BaseDBApi: customer
 * contact and address, product and purchase details, order, sync and audit timestamps, location
 * and service fields. Every property except ClientItem reads and writes a single private backing
 * field with no checks, conversion or side effects. ClientItem is the only derived value: it is
 * computed from UserAgent each time it is read, so UserAgent must be assigned before ClientItem
 * gives a useful result. Every accessor and the constructor is marked NoInlining, so the JIT
 * compiles each one as a real call rather than folding it into the caller.
 */
namespace ZalbeRio.Api.Data
{
    using System;
    using System.Runtime.CompilerServices;

    public class DBBXCustomerRepairOrderList : BaseDBApi
    {
        /// <summary>
        /// Backing fields for the properties below. Each is touched only by its matching getter and
        /// setter in this class, and the constructor assigns none of them, so each starts at its
        /// type's default until a setter runs.
        /// </summary>
        private int imt;
        private int imu;
        private bool ine;
        private int inh;
        private int inj;
        private int inn;
        private int inv;
        /// <summary>
        /// Value types here never hold null: the int fields start at 0, the bool at false, and this
        /// Guid at Guid.Empty, so reading OrderGuid before it is set returns Guid.Empty rather than
        /// failing.
        /// </summary>
        private Guid imf;
        /// <summary>
        /// The three non-nullable DateTime fields start at DateTime.MinValue, so an unset OrderDt,
        /// CreatedDt or UpdatedDt cannot be told apart from a real minimum date by null checks.
        /// </summary>
        private DateTime imh;
        private DateTime imy;
        private DateTime ina;
        /// <summary>
        /// These nullable decimals start as null, which keeps "not provided" separate from an
        /// actual 0; for example LocationX set to 0 is a value, while never setting it leaves null.
        /// </summary>
        private decimal? ink;
        private decimal? inl;
        private decimal? inm;
        private Guid? ind;
        /// <summary>
        /// The nullable Guid and DateTime let UserId and SynDt stay null when absent, unlike
        /// OrderGuid and the other DateTime fields.
        /// </summary>
        private DateTime? inf;
        /// <summary>
        /// String fields start as null, not as empty strings, so callers reading, for example,
        /// CustomerName on a fresh instance get null.
        /// </summary>
        private string imi;
        private string imj;
        private string imk;
        private string iml;
        private string imm;
        private string imn;
        private string imo;
        private string imp;
        private string imq;
        private string imr;
        private string ims;
        private string imv;
        private string imw;
        private string imx;
        private string imz;
        private string inc;
        private string ing;
        private string ini;
        private string ino;
        private string inp;
        private string inq;
        private string inr;
        private string ins;
        private string inu;

        /// <summary>
        /// Empty body; only the implicit parameterless BaseDBApi constructor runs, and no field is
        /// initialized here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DBBXCustomerRepairOrderList()
        {
        }

        /// <summary>
        /// Plain stored count; nothing in this class ties it to any collection, so it holds only
        /// what a caller assigned, and negative values are accepted.
        /// </summary>
        public int AttachCount
        {
            // NoInlining on each accessor means every property read or write is a real method
            // call, even though the body is a single field access.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.inv;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.inv = value;
            }
        }

        /// <summary>
        /// Stored as given with no rounding or range limit, and null when never set.
        /// </summary>
        public decimal? Accuracy
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.inm;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.inm = value;
            }
        }

        public string BarCode
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.imq;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.imq = value;
            }
        }

        public string BuyAddress
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.imw;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.imw = value;
            }
        }

        public string BuyCompany
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.imv;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.imv = value;
            }
        }

        /// <summary>
        /// Unlike OrderDt, CreatedDt and UpdatedDt, this purchase date is kept as a string; nothing
        /// here parses or validates it, so any text, including null or an empty string, is stored
        /// unchanged.
        /// </summary>
        public string BuyDt
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.ims;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.ims = value;
            }
        }

        public string Brand
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.imo;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.imo = value;
            }
        }

        /// <summary>
        /// City, Province, District, Street and StreetNumber are separate fields; none of them is
        /// combined into or read from CustomerAddress by this class, so each must be set on its
        /// own.
        /// </summary>
        public string City
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.inp;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.inp = value;
            }
        }

        /// <summary>
        /// Read-only and not cached: each read passes the current UserAgent to
        /// ClientHelper.GetInfo, so changing UserAgent changes what the next read returns, and
        /// repeated reads repeat the lookup.
        /// </summary>
        public ClientItem ClientItem
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // The explicit cast throws InvalidCastException at run time if GetInfo returns an
                // object of some other non-null type.
                return (ClientItem) ClientHelper.GetInfo(this.UserAgent);
            }
        }

        /// <summary>
        /// Backed by imu; no lower bound is enforced, so 0 or a negative number is stored as given.
        /// </summary>
        public int Quantity
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.imu;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.imu = value;
            }
        }

        public string CreatedUser
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.imz;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.imz = value;
            }
        }

        public string CustomerAddress
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.iml;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.iml = value;
            }
        }

        public string CustomerMobile
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.imk;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.imk = value;
            }
        }

        public string CustomerName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.imi;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.imi = value;
            }
        }

        public string CustomerUser
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.imj;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.imj = value;
            }
        }

        public string CustomerWebId
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.imm;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.imm = value;
            }
        }

        /// <summary>
        /// No setter stamps the current time, so CreatedDt and UpdatedDt hold only what a caller
        /// assigns, and nothing checks that UpdatedDt is not earlier than CreatedDt.
        /// </summary>
        public DateTime CreatedDt
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.imy;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.imy = value;
            }
        }

        /// <summary>
        /// Raw int with no range check; any value, including 0 from an unset field, is returned
        /// unchanged.
        /// </summary>
        public int CustomerType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.inj;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.inj = value;
            }
        }

        public string District
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.inq;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.inq = value;
            }
        }

        /// <summary>
        /// Independent of SynDt: setting IsSyn to true does not fill SynDt, and clearing it does
        /// not reset SynDt, so callers must keep the two consistent themselves.
        /// </summary>
        public bool IsSyn
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.ine;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.ine = value;
            }
        }

        /// <summary>
        /// LocationX and LocationY are separate nullable values; either can be null while the other
        /// is set, and nothing here checks coordinate ranges.
        /// </summary>
        public decimal? LocationX
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.ink;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.ink = value;
            }
        }

        public decimal? LocationY
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.inl;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.inl = value;
            }
        }

        public string MachineID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.ing;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.ing = value;
            }
        }

        public string Model
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.imp;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.imp = value;
            }
        }

        /// <summary>
        /// OrderDt keeps whatever DateTime kind the caller supplies; no conversion to or from UTC
        /// happens in the setter.
        /// </summary>
        public DateTime OrderDt
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.imh;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.imh = value;
            }
        }

        /// <summary>
        /// Not generated here; an instance keeps Guid.Empty as its identifier until a caller
        /// assigns one.
        /// </summary>
        public Guid OrderGuid
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.imf;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.imf = value;
            }
        }

        /// <summary>
        /// ObjectType, like ServiceType and CustomerType, is an unchecked int whose meaning is not
        /// defined in this class.
        /// </summary>
        public int ObjectType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.inn;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.inn = value;
            }
        }

        public string Province
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.ino;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.ino = value;
            }
        }

        public string ProductName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.imn;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.imn = value;
            }
        }

        public string ProductProblems
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.imr;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.imr = value;
            }
        }

        public string Remark
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.imx;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.imx = value;
            }
        }

        /// <summary>
        /// Raw int; 0 is both the default and an ordinary value, so an unset ServiceType reads the
        /// same as an explicit 0.
        /// </summary>
        public int ServiceType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.inh;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.inh = value;
            }
        }

        /// <summary>
        /// Stored as text rather than as a DateTime or TimeSpan, so no format is enforced.
        /// </summary>
        public string ServiceTime
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.ini;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.ini = value;
            }
        }

        /// <summary>
        /// Null means no sync time was recorded; see IsSyn, which is stored separately.
        /// </summary>
        public DateTime? SynDt
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.inf;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.inf = value;
            }
        }

        public string Street
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.inr;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.inr = value;
            }
        }

        /// <summary>
        /// StreetNumber is a string, so values with letters or ranges are kept as written.
        /// </summary>
        public string StreetNumber
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.ins;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.ins = value;
            }
        }

        /// <summary>
        /// Defaults to DateTime.MinValue until set; it is not updated when other properties change.
        /// </summary>
        public DateTime UpdatedDt
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.ina;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.ina = value;
            }
        }

        public string UpdatedUser
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.inc;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.inc = value;
            }
        }

        /// <summary>
        /// Input to ClientItem: assign this before reading ClientItem, because ClientItem reads the
        /// current value on each access.
        /// </summary>
        public string UserAgent
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.inu;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.inu = value;
            }
        }

        /// <summary>
        /// Nullable so a row can carry no user; null is the starting value.
        /// </summary>
        public Guid? UserId
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.ind;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.ind = value;
            }
        }

        /// <summary>
        /// Backed by imt; starts at 0 and accepts any int, with no lookup or validation done here.
        /// </summary>
        public int WarrantyId
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.imt;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.imt = value;
            }
        }
    }
}
