/*
 * Event data that carries a selected list item and a flag saying whether the selection changed.
 */
using ZalbeRio.Common;
using System;

namespace RaldeRel
{
    public class SelectEventArgs : EventArgs
    {
        public MyListItem Item;
        public bool Changed;

        /// <summary>
        /// Leaves both fields at their default values.
        /// </summary>
        public SelectEventArgs()
        {
        }

        public SelectEventArgs(bool changed, MyListItem item)
        {
            Changed = changed;
            Item = item;
        }
    }
}
