/*
 * An int size, a class GUID, an int device instance and a reserved int.
 */
namespace RaldeRel {
    public struct SP_DEVINFO_DATA {
        public int cbSize;
        public GUID ClassGuid;
        public int DevInst;
        public int Reserved;
    }
}
