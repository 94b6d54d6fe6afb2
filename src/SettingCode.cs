/*
 * Holds constant setting keys for customer and supplier reminder options, each equal to its field
 * name.
 */
namespace RaldeRel
{
    public class SettingCode
    {
        public static readonly string CustomerGetRemind = "CustomerGetRemind";
        public static readonly string SendSupplierRemind = "SendSupplierRemind";
        public static readonly string SupplierReturnRemind = "SupplierReturnRemind";
        public static readonly string SendCustomerRemind = "SendCustomerRemind";
    }
}
