using ZalbeRio.Common;
using System;

namespace RaldeRel
{
    public class SelectEventArgs : EventArgs
    {
        public MyListItem Item;
        public bool Changed;
    }
}
