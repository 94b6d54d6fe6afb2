/*
 * Sixteen-byte identifier laid out as four inline byte arrays of 4, 2, 2 and 8 bytes. ByValArray
 * sizes fix each field's marshaled length.
 */
using System.Runtime.InteropServices;
namespace RaldeRel {
    public struct GUID {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public byte[] Data1;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public byte[] Data2;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public byte[] Data3;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public byte[] Data4;
    }
}
