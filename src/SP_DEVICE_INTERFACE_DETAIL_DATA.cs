/*
 * An int size field followed by an inline 255-byte buffer holding the device path.
 */
using System.Runtime.InteropServices;

namespace RaldeRel {
    public struct SP_DEVICE_INTERFACE_DETAIL_DATA {
        public int cbSize;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 255)]
        public byte[] DevicePath;
    }
}
