/*
 * Holds a numeric id, a code and a name for one item as a plain mutable object. Each property
 * reads and writes its own field without checks, so the string properties stay null until set.
 */
namespace ZalbeRio.Data
{
    public class DataItemHelper
    {
        private int _itemId;
        private string _itemCode;
        private string _itemName;
        // Properties
        public int ItemId
        {
            get
            {
                return this._itemId;
            }
            set
            {
                this._itemId = value;
            }
        }
        public string ItemCode
        {
            get
            {
                return this._itemCode;
            }
            set
            {
                this._itemCode = value;
            }
        }
        public string ItemName
        {
            get
            {
                return this._itemName;
            }
            set
            {
                this._itemName = value;
            }
        }
    }
}
