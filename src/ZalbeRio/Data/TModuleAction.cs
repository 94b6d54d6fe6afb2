/*
 * Holds three int values as plain properties over private fields; each starts at 0 and takes any
 * value, including duplicates, without checks.
 */
namespace ZalbeRio.Data
{
    public class TModuleAction
    {
        int _ModuleActionId;
        public int ModuleActionId
        {
            get { return _ModuleActionId; }
            set { _ModuleActionId = value; }
        }
        int _MId;
        public int MId
        {
            get { return _MId; }
            set { _MId = value; }
        }
        int _ActionId;
        public int ActionId
        {
            get { return _ActionId; }
            set { _ActionId = value; }
        }
    }
}
