/*
 * Event payload that carries a change flag, an optional WBaseEntity, a product identifier string,
 * a count, a list of strings and a list of integers. Each value is a plain get/set property over a
 * field that starts as false, null or zero, so receivers must null-check the reference members.
 */
using System;
using System.Collections.Generic;
using ZalbeRio.Data;

namespace RaldeRel
{
    /// <summary>
    /// 自定义委托
    /// </summary>
    public class DataEventArgs : System.EventArgs
    {
        bool change = false;
        public bool Changed
        {
            get { return change; }
            set { change = value; }
        }

        WBaseEntity item = null;
        public WBaseEntity Item
        {
            get { return item; }
            set { item = value; }
        }

        string product_guid = null;
        public string ProductGuid
        {
            get { return product_guid; }
            set { product_guid = value; }
        }

        int count =0;
        public int Count
        {
            get { return count; }
            set { count = value; }
        }

        List<string> _names = null;
        public List<string> Names
        {
            get { return _names; }
            set { _names = value; }
        }

        List<int> _values = null;
        /// <summary>
        /// The property name is lower-case, so callers read and write it as values rather than
        /// Values.
        /// </summary>
        public List<int> values
        {
            get { return _values; }
            set { _values = value; }
        }

        public DataEventArgs() { }

        /// <summary>
        /// Only Changed and Item are set here, so ProductGuid, Names and values stay null and Count
        /// stays 0 unless assigned afterwards.
        /// </summary>
        public DataEventArgs(bool change, WBaseEntity item = null)
        {
            this.Changed = change;
            Item = item;
        }
    }
}
