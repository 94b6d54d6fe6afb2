/*
 * Adds a ParentId to the id, code and name from DataItemHelper. ParentId defaults to 0, and
 * nothing here checks that it matches another item.
 */
namespace ZalbeRio.Data
{
    public class TreeDataItemHelper : DataItemHelper
    {
        private int _parentId;
        // Properties
        public int ParentId
        {
            get
            {
                return this._parentId;
            }
            set
            {
                this._parentId = value;
            }
        }
    }
}
