namespace ZalbeRio.Api.Data
{
    using System.Runtime.CompilerServices;

    public partial class BaseDBApi
    {
        private int inw;
        private string inx;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public BaseDBApi()
        {
            InitializeAccount(this);
        }

        /// <summary>
        /// 带上本软件的注册用户（编号与注册代码）
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void InitializeAccount(BaseDBApi item)
        {
            item.SoftwareCustomerId = RaldeRel.ProductItem.RegeditCustomerID;
            item.SoftwareCustomerKey = RaldeRel.ProductItem.CustomerKey;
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
