/*
 * Extends WBaseEntity with warehouse, order, user, product, brand and model fields plus a nullable
 * CRK value. Each field sits behind a get/set property that stores what it is given, with no
 * checks and no links between members. Ids and names are kept side by side, and nothing here keeps
 * BrandName in step with BrandId or ModelName with ModelId.
 */
using System.Collections.Generic;

namespace ZalbeRio.Data
{
    public class WCRKOrder : WBaseEntity
    {
        private string warehouseName;
        private string orderCode;
        /// <summary>
        /// A list of ints, null until set. The getter returns the stored reference, so adding to
        /// the returned list changes this object's list.
        /// </summary>
        private List<int> shopId;
        private string orderUser;
        private string checkedUser;
        /// <summary>
        /// Kept as a string, so any text is accepted; nothing here checks that it parses as a Guid.
        /// </summary>
        private string productGuid;
        private string productName;
        private string barCode;
        /// <summary>
        /// BrandId and ModelId are plain ints, so an unassigned id reads 0 and cannot be told apart
        /// from an explicit 0.
        /// </summary>
        private int brandId;
        private string brandName;
        private int modelId;
        private string modelName;
        /// <summary>
        /// Nullable, unlike the ids, so a record can hold no CRK value. After CRK = null, HasValue
        /// is false, while CRK = 0 gives HasValue true with value 0.
        /// </summary>
        private int? crk;
        
        public string WarehouseName
        {
            get
            {
                return this.warehouseName;
            }
            set
            {
                this.warehouseName = value;
            }
        }

        public string OrderCode
        {
            get
            {
                return this.orderCode;
            }
            set
            {
                this.orderCode = value;
            }
        }

        public List<int> ShopId
        {
            get
            {
                return this.shopId;
            }
            set
            {
                this.shopId = value;
            }
        }

        public string OrderUser
        {
            get
            {
                return this.orderUser;
            }
            set
            {
                this.orderUser = value;
            }
        }

        public string CheckedUser
        {
            get
            {
                return this.checkedUser;
            }
            set
            {
                this.checkedUser = value;
            }
        }

        public string ProductGuid
        {
            get
            {
                return this.productGuid;
            }
            set
            {
                this.productGuid = value;
            }
        }



        public string ProductName
        {
            get
            {
                return this.productName;
            }
            set
            {
                this.productName = value;
            }
        }

        public string BarCode
        {
            get
            {
                return this.barCode;
            }
            set
            {
                this.barCode = value;
            }
        }

        public int BrandId
        {
            get
            {
                return this.brandId;
            }
            set
            {
                this.brandId = value;
            }
        }

        public string BrandName
        {
            get
            {
                return this.brandName;
            }
            set
            {
                this.brandName = value;
            }
        }


        public int ModelId
        {
            get
            {
                return this.modelId;
            }
            set
            {
                this.modelId = value;
            }
        }


        public string ModelName
        {
            get
            {
                return this.modelName;
            }
            set
            {
                this.modelName = value;
            }
        }


        public int? CRK
        {
            get
            {
                return this.crk;
            }
            set
            {
                this.crk = value;
            }
        }
    }
}
