using ZalbeRio.Data;

namespace ZalbeRio.BLL
{
    public class VCRKOrderHeader : TCRKOrder
    {
        private string _shopName;
        public string ShopName { get { return _shopName; } set { _shopName = value; } }


        public VCRKOrderHeader()
        {
            SetDefaultValues(this);
        }
    }

}
