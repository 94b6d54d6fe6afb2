/*
 * Delete-request payload exposing two public mutable fields: Days, defaulting to 3, and
 * DeleteType, defaulting to SelectedRows.
 */
using System;

namespace RaldeRel
{
    /// <summary>
    /// 自定义数据类型
    /// </summary>
    public class DeleteTypeEventArgs : System.EventArgs
    {
        public DeleteTypeEventArgs()
        {
            Days = 3;
            this.DeleteType = DeleteType.SelectedRows;
            
        }

        public int Days;

        public DeleteType DeleteType;
        
       
    }
}
