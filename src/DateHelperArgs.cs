/*
 * Event payload pairing a string value with a change flag. The only constructor overwrites the
 * empty-string default with whatever value it is given, including null.
 */
using System;

namespace RaldeRel
{
    public class DateHelperArgs:System.EventArgs
    {
        string val = string.Empty;
        public string Value
        {
            get { return val; }
            set { val = value; }
        }
        bool change ;
        public bool Changed
        {
            get { return change; }
            set { change = value; }
        }

        public DateHelperArgs(bool changed, string value)
        {
            Value = value;
            Changed = changed;
        }
    }

}
