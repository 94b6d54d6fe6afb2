namespace ZalbeRio.BLL
{
    public enum FormType
    {
        Unknow = 0,
        CustomerOrderQueryListFrm = 1,
 CustomerReturnOrderListFrm = 2,
        SendCustomerOrderListFrm = 3,
        SendSupplierOrderListFrm = 4,
        SupplierReturnOrderListFrm = 5,
        CRKOrderListFrm = 6,

        ChangedListFrm = 10,

    }
}
