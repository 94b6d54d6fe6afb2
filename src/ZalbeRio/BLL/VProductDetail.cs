/*
 * Product view model that adds a GUID, an integer CRKType code and an accepted mode id, and turns
 * the code into a readable name.
 */
using System;
using ZalbeRio.Data;

namespace ZalbeRio.BLL
{
    public class VProductDetails111 :VProduct
    {
        private string productGuid;
        public string ProductGuid
        {
            get { return productGuid; }
            set { productGuid = value; }
        }

        private int cRKType;
        public int CRKType
        {
            get { return cRKType; }
            set { cRKType = value; }
        }
        public string CRKTypeName
        {
            get
            {
                // Parsing the decimal string gives an enum value even when no member matches, so
                // an undefined code such as 7 is named "7".
                CRKType type = (CRKType)Enum.Parse(typeof(CRKType), CRKType.ToString());
                return type.ToString();
            }
        }
        private int acceptedModeId;
        public int AcceptedModeId
        {
            get { return acceptedModeId; }
            set { acceptedModeId = value; }
        }
    }
}
