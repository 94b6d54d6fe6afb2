/*
 * An application exception that carries a row and column index, each set after construction.
 */
using System;
namespace ZalbeRio.Common
{
    public class DOMException : ApplicationException
    {
        /// <summary>
        /// Both start at zero, since the class declares no constructor of its own.
        /// </summary>
        int _rowIndex, _colIndex;
        public int RowIndex {set { _rowIndex = value; }get { return _rowIndex; }}
        public int ColIndex
        {
            set { _colIndex = value; }
            get { return _colIndex; }
        }
    }
}
