/*
 * Holds product fee values layered on WBaseEntity: shops, subject, payer and receiver, fee name,
 * customer and supplier names, product code, and customer and supplier state and return-handling
 * codes. Every member is a plain auto-property with no checks. The nullable ints let a caller
 * leave a value unset instead of forcing zero.
 */
using System.Collections.Generic;
using ZalbeRio.Data;
namespace ZalbeRio.BLL
{
    public class WProductFee:WBaseEntity
    {
        /// <summary>
        /// Holds several shop ids rather than one; nothing here creates the list, so it stays null
        /// until a caller assigns one.
        /// </summary>
        public List<int> ShopId
        {
            get;
            set;
        }
        /// <summary>
        /// Nullable, like the state and return-type codes below, so null and 0 remain distinct
        /// values.
        /// </summary>
        public int? SubjectId
        {
            get;
            set;
        }
        public string ReceiveUser
        {
            get;
            set;
        }
        public string PayUser
        {
            get;
            set;
        }
        public string FeeName
        {
            get;
            set;
        }
        /// <summary>
        /// 客户名字
        /// </summary>
        public string CustomerName
        {
            get;
            set;
        }
        /// <summary>
        /// 供应商
        /// </summary>
        public string SupplierName
        {
            get;
            set;
        }
        /// <summary>
        /// 产品编码
        /// </summary>
        public string ProductGuid
        {
            get;
            set;
        }
        /// <summary>
        /// 客户状态
        /// </summary>
        public int? CustomerState
        {
            get;
            set;
        }
        /// <summary>
        /// 供应商状态
        /// </summary>
        public int? SupplierState
        {
            get;
            set;
        }
        /// <summary>
        /// 客户处理方式
        /// </summary>
        public int? CustomerReturnType
        {
            get;
            set;
        }
        /// <summary>
        /// 供应商处理方式
        /// </summary>
        public int? SupplierReturnType
        {
            get;
            set;
        }


        /// <summary>
        /// 构造函数
        /// </summary>
        public WProductFee()
            : base()
        {
            
        }

    }
}
